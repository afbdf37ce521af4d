using HAPI;
using HVAIL;
using HKL;

namespace HAPI
{
	/// <summary>
	/// Interface to a function discrete node from a model defined by Ixsazo
	/// Graphical Language (HGL) version less than 6.7.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.GuidAttribute("29276d5f-eed4-18c4-da67-3e93ba59ad05")]
	public class IntervalDFNode : DiscreteFunctionNode, NumericDiscreteNode
	{

		/// <summary>
		/// Create a new interval discrete node. 
		/// <p/>
		/// The node is placed in the given network model. Its subtype is set to
		/// <code>H_SUBTYPE_INTERVAL</code>. The node will have the default number of
		/// states (which can be changed using <code>setNumberOfStates</code>.
		/// </summary>
		/// <param name="belongsTo">The network model to place this node in</param>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
		internal IntervalDFNode(NetworkModel belongsTo) : base(belongsTo, HTypes.SubType.H_SUBTYPE_INTERVAL)
		{
		}

		/// <summary>
		/// Create a new interval discrete node from existing discrete node.
		/// The node will have the subtype H_SUBTYPE_INTERVAL.
		/// <p/>
		/// Reuses all other parts of the passed domain. All finding values
		/// are reset to be unobserved and all edits in <i>node</i> before this call
		/// are undone. For instance nodes, the reset updates the attributes which
		/// are stored in the instance node. The attributes in the instance class are
		/// not reset. Further, the reset does not affect attributes of instance nodes
		/// that have been cloned. Attributes of clone nodes in the child class instances
		/// will be updated at next cloning.
		/// <p/>
		/// <b>Note:</b> The behavior of the returned node is undefined until <i>this</i> call returns.
		/// Setting (the label of) a state or the subtype of the node, or calling
		/// <code>setNumberOfStates</code> in the returned node before
		/// <i>this</i> call returns may give unexpected results.
		/// </summary>
		/// <param name="node">The node to convert</param>
		/// <exception cref="HAPI.ExceptionDomain">If the node has any children</exception>
		/// <exception cref="HAPI.ExceptionIxsazo">If anything else fails</exception>
		/// <seealso cref="DiscreteFunctionNode.NumStates()"/>
		/// <seealso cref="DiscreteFunctionNode.IsSubtype()"/>
		/// <seealso cref="NetworkModel.Reset()"/>
		internal IntervalDFNode(DiscreteFunctionNode node) : base(node.alive, HTypes.SubType.H_SUBTYPE_INTERVAL)
		{
		}

		/// <summary>
		/// Wraps an existing native node as it is, without setting a subtype. The conversion
		/// constructor above passes node.alive instead, so the converted wrapper shares the handle
		/// of the source DiscreteFunctionNode.
		/// </summary>
		internal unsafe IntervalDFNode(void* nodePtr) : base(nodePtr)
		{
		}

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
        public unsafe double GetStateValue(int s)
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
		public unsafe void SetStateValue(int s, double v)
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
