/*
 * Wraps a native interval node whose base is DiscreteFunctionNode and exposes its numeric states.
 * Each method gets the native pointer from cHandle(), calls the matching domainsPINVOKE function,
 * and passes the result or status to ExceptionIxsazo so that native failures come back as
 * exceptions.
 */
using ixsazo_net;

namespace HAPI
{
    // IntervalDFNode member functions:

    public class IntervalDFNode : DiscreteFunctionNode, NumericDiscreteNode
    {

        // Constructors:

        public IntervalDFNode(NetworkModel belongsTo) : base(belongsTo, hapi_interop.NodeCategory.NodeType.INTERVAL_NODE) { }

        /// <summary>
        /// Converts an existing function node by handing its handle to the base together with the
        /// interval node type.
        /// </summary>
        public IntervalDFNode(DiscreteFunctionNode node) : base(node.handle, hapi_interop.NodeCategory.NodeType.INTERVAL_NODE) { }

        /// <summary>
        /// Wraps a native node pointer that already exists instead of creating a new node.
        /// </summary>
        internal unsafe IntervalDFNode(void* cHandle) : base(cHandle) { }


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
