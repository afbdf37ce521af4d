using System;
using System.Runtime.InteropServices;
using HVBA;
using HVAIL;
using HKL;

namespace HAPI
{
    /// <summary>
    /// Interface to a discrete chance node with labelled states from a model 
    /// defined by Ixsazo Graphical Language (HGL) version less than 6.7.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("ec10f53c-c46c-db59-be83-bf9ba69ce7b7")]
    public class LabelledDCNode:DiscreteChanceNode
    {
        /// <summary>
        /// Create a new labelled discrete node.
        /// <p/>
        /// The node is placed in the given network model. Its subtype is set to
        /// <c>H_SUBTYPE_LABEL</c>. The node will have the 
        /// default number of states (which can be changed using 
        /// <c>setNumberOfStates</c>.
        /// </summary>
        /// <param name="belongsTo">The network model to place this node in</param>
        /// <exception cref="HAPI.ExceptionObjectNotAlive">If this node is not alive</exception> 
        internal LabelledDCNode(NetworkModel belongsTo)
            : base(belongsTo, HTypes.SubType.H_SUBTYPE_LABEL)
        { }

        /// <summary>
        /// Create a new labelled discrete node from existing discrete node.
        /// The node will have the subtype <c>H_SUBTYPE_LABEL</c> 
        /// and its states are represented using string labels
        /// <p/>
        /// Reuses all other parts of the passed domain. All finding values are reset
        /// to be unobserved and all edits in <c>node</c> before this call are
        /// undone. For instance nodes, the reset updates the attributes which are stored in
        /// the instance node. The attributes in the instance class are not reset.
        /// Further, the reset does not affect attributes of instance nodes that have been
        /// cloned. attributes of clone nodes in the child class instances will be 
        /// updated at next cloning.
        /// </summary>
        /// <param name="node">The node to convert</param>
        /// <exception cref="HAPI.ExceptionDomain">If the node has any children, for instance,
        /// if the node is a instance node or an instance of a node</exception>
        /// <seealso cref="DiscreteChanceNode.NumStates"/>
        /// <seealso cref="DiscreteChanceNode.isSubtype"/>
        /// <seealso cref="HAPI.NetworkModel.Reset"/>
        internal LabelledDCNode(DiscreteNode node)
            : base(node.alive, HTypes.SubType.H_SUBTYPE_LABEL)
        { }
        /// <summary>
        /// Wraps an existing native node without setting a subtype. The conversion constructor
        /// above passes node.alive instead, so the labelled wrapper shares the source node's handle
        /// rather than getting a new one.
        /// </summary>
        internal unsafe LabelledDCNode(void* nodePtr)
            : base(nodePtr)
        { }

        /// <summary>
        /// Reorder the states of a labelled node.
        /// <code>nd.GetLabel[0]</code> is the label of the first state after this method 
        /// returns. If the label <c>label[i]</c> corresponds to
        /// the <c>i</c>'th state before this method is called.
        /// </summary>
        /// <param name="order">an array of strings. length of the array must be the number of states in this node.
        /// Elements in the string array must be pair wise different.</param>
        public unsafe void ReorderStates(String[] order) 
        {
            // Only null is checked here. The array length and the rule that labels be distinct are
            // left to the native call, whose status becomes an exception.
            ExceptionIxsazo.ThrowArgumentIsNull(order);
            ExceptionIxsazo.ThrowException(
                    hklmodel8.hklnodeReorderStates(GetPtr(), order));
        }

    }
}
