using HAPI;
using HVAIL;
using HKL;

namespace HAPI
{
	/// <summary>
	/// Interface to a labelled node in a decision network. By a labelled node is
	/// understood a node with where the state label are text string. Hence all
	/// calls to methods for manipulating state labels accept string parameters.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.GuidAttribute("65dad2c0-2c50-225f-5c2b-f528c4972660")]
	public class LabelledDDNode : DiscreteDecisionNode
	{

		/// <summary>
		/// Create a new decision node to hold labelled states.
		/// <p/>
		/// The node is placed in the given network model. Its subtype is set to
		/// <code>H_SUBTYPE_LABEL</code>. The node will have the default number of
		/// states (which can be changed using <code>setNumberOfStates</code>.
		/// </summary>
		/// <param name="belongsTo">The graph to place this node in. </param>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
		internal LabelledDDNode(NetworkModel belongsTo) : base(belongsTo, HTypes.SubType.H_SUBTYPE_LABEL)
		{
		}

		/// <summary>
		/// Create a new decision node to hold labelled states.
		/// <p/> 
		/// The decision node will get the subtype H_SUBTYPE_LABEL. The labelled node
		/// will reuse all other parts the passed node. All findings
		/// are reset to be unobserved and all edits in <i>node</i> before this call
		/// are undone. For instance node the reset updates the attributes which
		/// are stored in the instance node. The attributes in the instance class are
		/// not reset. Further, the reset does not affect attributes of instance nodes that
		/// have been cloned. Attributes of clone nodes in the child class should be updated
		/// at next cloning.
		/// </summary>
		/// <param name="node">The node to convert</param>
		/// <exception cref="HAPI.ExceptionDomain">If the node has any children, for instance,
		/// if the node is a instance node or an instance of a node 
		/// </exception>
		/// <seealso cref="NumStates()"/> 
		/// <seealso cref="IsSubtype()"/>
		/// <seealso cref="NetworkModel.Reset()"/>
		internal LabelledDDNode(DiscreteNode node) : base(node.alive, HTypes.SubType.H_SUBTYPE_LABEL)
		{
		}

		/// <summary>
		/// Wraps an existing native node without setting a subtype. The conversion constructor
		/// above passes node.alive instead, so the labelled decision wrapper shares the source
		/// node's handle.
		/// </summary>
		internal unsafe LabelledDDNode(void* nodePtr) : base(nodePtr)
		{
		}

		/// <summary>
		/// Reorder the states of a labelled decision node. GetStateLabel(0) is the new
		/// label of the first state after the call has returned. The number of
		/// states must remain unchanged.
		/// </summary>
		/// <param name="order">an array of strings. length of the array must be <c>num_state</c>,
		/// and no pair of element in the string array must be equal.
		/// </param>
		/// <exception cref="HAPI.ExceptionSize">If all states do not have 
		/// distinct labels</exception>
		/// <exception cref="HAPI.ExceptionDomain">If the network model is closed, partitioned, or
		/// compiled</exception>
		/// <exception cref="HAPI.ExceptionIxsazo">If the operation fails for other reasons</exception>
		public unsafe void ReorderStates(string[] order)
		{
			// Only null is checked here. The array length and the rule that labels be distinct are
			// left to the native call, whose status becomes an exception.
			ExceptionIxsazo.ThrowArgumentIsNull(order);
			ExceptionIxsazo.ThrowException(hklmodel8.hklnodeReorderStates(GetPtr(), order));
		}
	}
}
