using HAPI;
using HVAIL;
using HKL;

namespace HAPI
{
	/// <summary>
	/// Interface to a labelled discrete node in a model defined by Ixsazo Graphical Language (HGL)
	/// version less than 6.7
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.GuidAttribute("c3312b12-a401-9847-1aaf-2cf4c6f9d54c")]
	public class LabelledDFNode : DiscreteFunctionNode
	{
		/// <summary>
		/// Create a new labelled discrete node.
		/// <p/>
		/// The node is placed in the given network model. Its subtype is set to
		/// <code>H_SUBTYPE_LABEL</code>. The node will have the default number of
		/// states (which can be changed using <code>setNumberOfStates</code>.
		/// </summary>
		/// <param name="belongsTo">The network model to place this node in</param>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception>
		internal LabelledDFNode(NetworkModel belongsTo) : base(belongsTo, HTypes.SubType.H_SUBTYPE_LABEL)
		{
		}

		/// <summary>
		/// Create a new labelled discrete node from existing discrete node.
		/// The node will have the subtype H_SUBTYPE_LABEL.
		/// <p/>
		/// Reuses all other parts of the passed domain. All finding values are reset
		/// to be unobserved and all edits in <i>node</i> before this call are
		/// undone. For instance nodes, the reset updates the attributes which are
		/// stored in the instance node. The attributes in the instance class are
		/// not reset. Further, the reset does not affect attributes of instance
		/// nodes that have been cloned. Attributes of clone nodes in the child
		/// class instances will be updated at next cloning.
		/// <p/>
		/// <b>Note:</b> The behavior of the returned node is undefined until
		/// <i>this</i> call returns.
		/// Setting (the label of) a state or the subtype of the node, or calling
		/// <code>setNumberOfStates</code> in the returned node before
		/// <i>this</i>call returns may give unexpected results.
		/// </summary>
		/// <param name="node">The node to convert</param>
		/// <exception cref="HAPI.ExceptionDomain">If the node has any children</exception>
		/// <exception cref="HAPI.ExceptionIxsazo">If anything else fails</exception>
		/// <seealso cref="DiscreteFunctionNode.NumStates()"/>
		/// <seealso cref="DiscreteFunctionNode.isSubtype()"/>
		/// <seealso cref="NetworkModel.Reset()"/>
		internal LabelledDFNode(DiscreteFunctionNode node) : base(node.alive, HTypes.SubType.H_SUBTYPE_LABEL)
		{
		}

		/// <summary>
		/// Wraps an existing native node without setting a subtype. The conversion constructor
		/// above passes node.alive instead, so the labelled wrapper shares the handle of the source
		/// DiscreteFunctionNode.
		/// </summary>
		internal unsafe LabelledDFNode(void* nodePtr) : base(nodePtr)
		{
		}

		/// <summary>
		/// Reorder the states of a labelled node. <code>getLabel()[0]</code> is the
		/// label of the first state after this method returns. If the label
		/// <code>label[i]</code> corresponds to the <code>i</code>'th state
		/// before this method is called. The number of states must remain unchanged.
		/// </summary>
		/// <param name="order">an array of strings. length of the array must be <code>num_state</code>.
		/// No pair of element in the string array must be equal.
		/// </param>
		/// <exception cref="HAPI.ExceptionSize">If all states does not have distinct labels</exception>
		/// <exception cref="HAPI.ExceptionDomain">If the network model is closed, partitioned, or compiled</exception>
		/// <exception cref="HAPI.ExceptionIxsazo">If the operatin fails for other reasons</exception>
		/// <seealso cref="DiscreteFunctionNode.GetLabels()"/>
		/// <seealso cref="DiscreteFunctionNode.Clone(NetworkModel model,bool noHistory)"/>
		public unsafe void ReorderStates(string[] order)
		{
			// Only null is checked here. The array length and the rule that labels be distinct are
			// left to the native call, whose failing status becomes an exception.
			ExceptionIxsazo.ThrowArgumentIsNull(order);
			ExceptionIxsazo.ThrowException(hklmodel8.hklnodeReorderStates(GetPtr(), order));
		}
	}

}
