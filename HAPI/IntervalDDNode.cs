namespace HAPI
{

    /// <summary>
    /// A node class for discrete numeric decision nodes with interval type of discrete states.
    /// </summary>
    public class IntervalDDNode : DiscreteDecisionNode, NumericDiscreteNode {
        /// <summary>
        /// Create a new discrete node of the specified type. The number of states for it must be
        /// specified by the <code>subType</code> parameter.
        /// /// <param name="belongsTo"> the domain to place this node in
        /// </param>
        /// </summary>

        public IntervalDDNode(NetworkModel belongsTo) : base(belongsTo, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_interval) {
        }

        /// <summary>
        /// Create a new object from a discrete node. This enables you to create a CPT e g to
        /// access, modify the probability distribution and cast it to an object of the correct type
        /// afterwards.
        /// NOTE: The argument discrete node cannot be used after this method has been called.
        ///   </summary>
        /// /// <param name="node"> the discrete node to get information from
        /// </param>
        public IntervalDDNode(DiscreteNode node) : base(node.hcs_hobject, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_interval) {
        }

        /// <summary>
        /// Wraps a native node that already exists, without creating a new one.
        /// </summary>
        internal unsafe IntervalDDNode(void* hcs_nodePtr) : base(hcs_nodePtr) {
        }

        /// <summary>
        /// Get the index of the state closest to a potential discrete state value.
        ///   </summary>
        /// /// <param name="value"> the potential discrete state value
        /// /// <returns>  the index of the state with discrete value closest to the potential state value given
        /// </returns>
        public int GetStateIndex(double value) {
            unsafe {
                // A negative result is treated as failure and raised, so any index returned is
                // zero or more.
                int returnValue = hcs_CApi.hcs_C.h_node_get_state_index_from_value(hcs_myPointer(), value);
                ExceptionIxsazo.ThrowIfUnderZero(returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Get the discrete value associated with a state.
        ///   </summary>
        /// /// <param name="s"> the state
        /// /// <returns>  the discrete value associated with the state
        /// </returns>
        public double GetStateValue(uint s) {
            unsafe {
                // The state index goes through hcs_TypePruner.prune before the native call, as it
                // does wherever this class passes an unsigned index to native code.
                double returnValue = hcs_CApi.hcs_C.h_node_get_state_value(hcs_myPointer(), hcs_TypePruner.prune(s));
                ExceptionIxsazo.ThrowIfUnderZero(returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Set the discrete value of a state.
        ///   </summary>
        /// /// <param name="s"> a state
        /// /// <param name="v">  the discrete value to be associated with the state
        /// </param>
        public void SetStateValue(uint s, double v) {
            unsafe {
                // v is passed through unchanged. Whether the call fails is decided by the native
                // status code.
                ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_state_value(hcs_myPointer(), hcs_TypePruner.prune(s), v));
            }
        }

        /// <summary>
        /// Get the quantile for a certain quantile probability in the current prior probability distribution.
        ///   </summary>
        /// /// <param name="probability"> a real value in the interval [0, 1]
        /// /// <returns>  a real value in the interval [getFirstInterval().getLowerEndpoint(), getLastInterval().getUpperEndpoint()]
        /// </returns>
        public double GetQuantile(double probability) {
            unsafe {
                // probability is not range-checked here; values outside [0, 1] reach the native
                // call unchanged.
                double returnValue = hcs_CApi.hcs_C.h_node_get_quantile(hcs_myPointer(), probability);
                ExceptionIxsazo.ThrowIfUnderZero(returnValue);
                return returnValue;
            }
        }
    }
}
