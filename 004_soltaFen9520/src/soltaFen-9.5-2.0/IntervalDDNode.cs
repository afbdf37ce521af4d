using System;
using System.Runtime.InteropServices;
using HVAIL;
using HVBA;
using HKL;

namespace HAPI
{
    /// <summary>
    /// Interface to a numeric discrete decision node from a model defined by Ixsazo
    /// Graphical Language (HGL) version less than 6.7.
    /// </summary> 
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("1ce4d15c-06a1-caa6-22c7-c9ee0e842297")]
    public class IntervalDDNode : DiscreteDecisionNode, NumericDiscreteNode
    {
        /// <summary>
        /// Create a new interval discrete node. 
        /// <p/>
        /// The node is placed in the given network model. Its subtype is set to
        /// <c>H_SUBTYPE_INTERVAL</c>. The node will have the default number of
        /// states (which can be changed using <c>setNumberOfStates</c>.
        /// </summary>
        /// <param name="belongsTo">The network model to place this node in</param>
        /// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
        internal IntervalDDNode(NetworkModel belongsTo)
            : base(belongsTo, HTypes.SubType.H_SUBTYPE_INTERVAL)
        { }

        /// <summary>
        /// Create a new interval discrete node from existing discrete node.
        /// The node will have the subtype <c>H_SUBTYPE_INTERVAL</c>.
        /// <p/>
        /// Reuses all other parts of the passed domain. All finding values are reset
        /// to be unobserved and all edits in <c>node</c> before this call are
        /// undone. For instance nodes, the reset updates the attributes which are
        /// stored in the instance node. The attributes in the instance class are
        /// not reset. Further, the reset does not affect attributes of instance
        /// nodes that have been cloned. Attributes of clone nodes in the child
        /// class instances will be updated at next cloning.
        /// </summary>
        /// <param name="node"> The node to convert. </param>
        internal IntervalDDNode(DiscreteNode node)
            : base(node.alive, HTypes.SubType.H_SUBTYPE_INTERVAL)
        { }

        /// <summary>
        /// Wraps an existing native node as it is, without setting a subtype. The conversion
        /// constructor above passes node.alive instead, so the converted wrapper shares the source
        /// node's handle.
        /// </summary>
        internal unsafe IntervalDDNode(void* nodePtr)
            : base(nodePtr)
        { }
        /// <summary>
        /// Get the index of the state that covers the given value in <c>nd</c>. -1 if no state covers the value.
        /// </summary>
        /// <param name="value"> the value. </param>
        /// <returns> the state index or -1 if no state covers <c>value</c>. </returns>
        public unsafe int GetStateIndex(double value)
        {
            // The value is passed through unchanged. The index returned by native code goes
            // through ThrowIfUnderZero before it is returned.
            int State = hklmodel8.hklnodeGetStateIndex(GetPtr(), value);
            ExceptionIxsazo.ThrowIfUnderZero(State);
            return State;
        }

        /// <summary>
        /// Get the midpoint of the range of values represented by a state.
        /// </summary>
        /// <param name="s"> the index of the state. </param>
        /// <returns> the state value, if <c>s</c> is a valid state index, otherwise -1. </returns>
        public unsafe double GetStateValue(Int32 s)
        {
            // s passes through Prune.prune before native code sees it, and the result passes
            // through ThrowIfUnderZero.
            double Result = hklmodel8.hklnodeGetStateValue(GetPtr(), Prune.prune(s));
            ExceptionIxsazo.ThrowIfUnderZero(Result);
            return Result;
        }

        /// <summary>
        /// Set the midpoint of the range of values represented by a state.
        /// The value must be within the range of the state before changing the state value.
        /// </summary>
        /// <param name="s"> the index of the state. </param>
        /// <param name="v"> the new value. </param>
        public unsafe void SetStateValue(Int32 s, double v)
        {
            // s passes through Prune.prune. A failing native status surfaces as an exception,
            // since nothing is returned.
            ExceptionIxsazo.ThrowException(hklmodel8.hklnodeSetStateValue(GetPtr(), Prune.prune(s), v));
        }

        /// <summary>
        /// Get quantile. 
        /// </summary>
        /// <param name="probability"> the probability (between 0 and 1). </param>
        /// <returns> the value such that the probability of getting a smaller value equals <c>probability</c> if <c>probability</c> is between 0 and 1, -1 otherwise. </returns>
        public unsafe double GetQuantile(double probability)
        {
            // probability is not range-checked here; that is left to the native call. Its result
            // goes through ThrowIfUnderZero.
            double Result = hklmodel8.hklnodeGetQuantile(GetPtr(), probability);
            ExceptionIxsazo.ThrowIfUnderZero(Result);
            return Result;
        }

    }
}
