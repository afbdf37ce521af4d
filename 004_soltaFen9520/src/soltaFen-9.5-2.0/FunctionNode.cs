using System;
using HVBA;
using HVAIL;
using HKL;
using System.Runtime.InteropServices;


namespace HAPI
{
    /// <summary>
    /// Node of the function category and of kind other. A new one is created with subtype label.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("09eace5b-0581-0c8f-0fb2-0a77811d9d14")]
    public class FunctionNode:Node
    {
        internal FunctionNode(NetworkModel belongsTo)
            : base(belongsTo, HTypes.Category.H_CATEGORY_FUNCTION, HTypes.Kind.H_KIND_OTHER, HTypes.SubType.H_SUBTYPE_LABEL)
        { }

        internal unsafe FunctionNode(void* nodePtr)
            : base(nodePtr)
        { }

        public override Node.Category GetCategory()
        {
            Node.Category Result = Node.Category.H_CATEGORY_FUNCTION;
            return Result;
        }

        public override Node.Kind GetKind()
        {
            Node.Kind Result = Node.Kind.H_KIND_OTHER;
            return Result;
        }

        /// <summary>
        /// Get the value held by the function node
        /// </summary>
        /// <returns>A <see cref="System.Double"/></returns>
        /// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
        public unsafe double GetValue()
        {
            double Result;
            // A double return cannot signal failure by itself, so the pending error is checked
            // right after the call.
            double ResultPtr = hklmodel8.hklnodeGetValue(GetPtr());
            ExceptionIxsazo.ThrowException();
            Result = ResultPtr;
            return Result;
        }

        /// <summary>
        /// Get predicted value of the function node based on inputs
        /// </summary>
        /// <param name="time">Time step to use for lagged instances or -1 for
        ///        the last time step in <code>getInput</code>.</param>
        /// <returns>The predicted value</returns>
        /// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
        public unsafe double GetPredictedValue(Int32 time)
        {
            // time may be -1 for the last time step. It passes through Prune.prune before it
            // reaches native code, and the result passes through ThrowIfUnderZero.
            double Result = hklmodel8.hklnodeGetPredictedValue(GetPtr(), Prune.prune(time));
            ExceptionIxsazo.ThrowIfUnderZero(Result);
            return Result;
        }

        /// <summary>
        /// Get sampled value of function node
        /// </summary>
        /// <returns>The sampled value of function node</returns>
        /// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
        public unsafe double GetSampledValue()
        {
            double Result;
            // Same check-after-call pattern as GetValue.
            double ResultPtr = hklmodel8.hklnodeGetSampledValue(GetPtr());
            ExceptionIxsazo.ThrowException();
            Result = ResultPtr;
            return Result;
        }
    }
}
