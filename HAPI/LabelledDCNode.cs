namespace HAPI
{
    /// <summary>
    /// A node class for discrete chance nodes with label type of discrete states.
    /// </summary>
    public class LabelledDCNode : DiscreteChanceNode {
        /// <summary>
        /// Create a new discrete node of the specified type. The number of states for it must be
        /// specified by the <code>subType</code> parameter.
        /// /// <param name="belongsTo"> the domain to place this node in
        /// </param>
        /// </summary>

        public LabelledDCNode(NetworkModel belongsTo) : base(belongsTo, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_label) {
        }

        /// <summary>
        /// Create a new object from a discrete node. This enables you to create a CPT e g to
        /// access, modify the probability distribution and cast it to an object of the correct type
        /// afterwards.
        /// NOTE: The arguented discrete node cannot be used after this method has been called.
        ///   </summary>
        /// /// <param name="node"> discrete node giving information to new object
        /// </param>
        public LabelledDCNode(DiscreteNode node) : base(node.hcs_hobject, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_label) {
        }

        /// <summary>
        /// Wraps a native node that already exists, without creating a new one.
        /// </summary>
        internal unsafe LabelledDCNode(void* hcs_nodePtr) : base(hcs_nodePtr) {
        }

        /// <summary>
        /// Reorder the states of this node according to the list of state names parameter <code>order</code>.
        /// It is assumed that this node is not compiled and that the domain holding this node do not contain any
        /// cases. The list <code>order</code> should contain all the state names of this node.  If it does not
        /// contain all state names or a state name appear multiple times, a deviation occur. If this node has more
        /// or less than two states, this makes no sence.
        ///   </summary>
        /// /// <param name="order"> the list of state names
        /// </param>
        public unsafe void ReorderStates(string[] order) {
            ExceptionIxsazo.ThrowArgumentIsNull(order);
            // The array has one slot more than order; that last slot stays null and ends the list
            // handed to the native call. An empty order passes a list holding only that null.
            var hcs_tmpStrings = new void*[order.Length + 1];
            try {
                int i = 0;
                foreach (string s in order) {
                    // A null name throws partway through the loop; the finally block still frees
                    // the strings already allocated.
                    ExceptionIxsazo.ThrowArgumentIsNull(s);
                    hcs_tmpStrings[i] = hcs_CApi.hcs_C.hcs_allocate_string(hcs_CApi.hcs_C.UTF8(s));
                    // A failed allocation raises at once, and later slots stay null.
                    if (hcs_tmpStrings[i] == null) {
                        ExceptionIxsazo.ThrowException();
                    }

                    i++;
                }

                // The reordering itself, including any check on missing or repeated names, is left
                // to the native call; its status is checked here.
                ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_reorder_states(hcs_myPointer(), hcs_tmpStrings));
            } finally {
                // The native copies are freed whether or not the reorder succeeded, so they live
                // only for this call. Every slot is visited, including the unfilled null ones.
                foreach (void* hcs_s in hcs_tmpStrings) {
                    hcs_CApi.hcs_C.hcs_free(hcs_s);
                }
            }
        }
    }
}
