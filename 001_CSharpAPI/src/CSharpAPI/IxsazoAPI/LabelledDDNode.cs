/*
 * A discrete decision node with labelled states whose state order can be changed. ReorderStates
 * rejects a null array and then hands the labels to the native reorder call, which returns a
 * status for checking.
 */
using System;

using ixsazo_net;

namespace HAPI
{
    // LabelledDDNode member functions:

    public class LabelledDDNode : DiscreteDecisionNode
    {

        // Constructors:

        public LabelledDDNode(NetworkModel belongsTo) : base(belongsTo, hapi_interop.NodeCategory.NodeType.LABELED_NODE) { }

        /// <summary>
        /// Converts an existing discrete node by reusing its handle with the labelled node type.
        /// </summary>
        public LabelledDDNode(DiscreteNode node) : base(node.handle, hapi_interop.NodeCategory.NodeType.LABELED_NODE) { }

        internal unsafe LabelledDDNode(void* cHandle) : base(cHandle) { }


        // Member functions:

        public unsafe void ReorderStates(String[] order)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(order);
            // The labels are passed in the given order, and the status goes to ThrowException.
            ExceptionIxsazo.ThrowException(domainsPINVOKE.h_labeled_node_reorder_states(cHandle(), order));
        }

    }

}
