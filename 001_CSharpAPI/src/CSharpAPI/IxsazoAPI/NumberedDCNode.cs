/*
 * Wraps a native numbered node whose base is DiscreteChanceNode and exposes its numeric states.
 * Each method gets the native pointer from cHandle(), calls the matching domainsPINVOKE function,
 * and passes the result or status to ExceptionIxsazo so that native failures come back as
 * exceptions.
 */
using ixsazo_net;

namespace HAPI
{
    // NumberedDCNode member functions:

    public class NumberedDCNode : DiscreteChanceNode, NumericDiscreteNode
    {

        // Constructors:

        public NumberedDCNode(NetworkModel belongsTo) : base(belongsTo, hapi_interop.NodeCategory.NodeType.NUMBERED_NODE) { }

        /// <summary>
        /// Converts an existing discrete node by handing its handle to the base together with the
        /// numbered node type.
        /// </summary>
        public NumberedDCNode(DiscreteNode node) : base(node.handle, hapi_interop.NodeCategory.NodeType.NUMBERED_NODE) { }

        /// <summary>
        /// Wraps a native node pointer that already exists instead of creating a new node.
        /// </summary>
        internal unsafe NumberedDCNode(void* cHandle) : base(cHandle) { }


        // Member functions:

        public unsafe int GetStateIndex(double value)
        {
            int retVal = domainsPINVOKE.h_node_get_state_index_from_value(cHandle(), value);
            // The index is checked before it is returned, so a failed lookup never reaches the
            // caller as a value.
            ExceptionIxsazo.ThrowIfUnderZero(retVal);
            return retVal;
        }


        public unsafe double GetStateValue(uint s)
        {
            double retVal = domainsPINVOKE.h_node_get_state_value(cHandle(), IntegerUtil.prune(s));
            ExceptionIxsazo.ThrowIfUnderZero(retVal);
            return retVal;
        }


        public unsafe void SetStateValue(uint s, double v)
        {
            // The native setter returns a status code, and ThrowException checks it.
            ExceptionIxsazo.ThrowException(domainsPINVOKE.h_node_set_state_value(cHandle(), IntegerUtil.prune(s), v));
        }


        public unsafe double GetQuantile(double probability)
        {
            double retVal = domainsPINVOKE.h_node_get_quantile(cHandle(), probability);
            ExceptionIxsazo.ThrowIfUnderZero(retVal);
            return retVal;
        }
    }

}
