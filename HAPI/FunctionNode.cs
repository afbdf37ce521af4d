/*
 * Function-category node whose values are read from native code. Each getter calls a native
 * function on this node's pointer and then runs an ExceptionIxsazo check before returning the
 * double.
 */
using hcs_CApi;

namespace HAPI
{
    public class FunctionNode : Node
    {
        /// <summary>
        /// Creates the node in the given model with the function category, the unused kind and the
        /// label subtype.
        /// </summary>
        public FunctionNode(NetworkModel belongsTo)
            : base(belongsTo, hcs_CSCallback.hcs_HType.h_node_category_t.h_category_function, hcs_CSCallback.hcs_HType.h_node_kind_t.h_unused, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_label)
        {
        }

        internal unsafe FunctionNode(void* hcs_nodePtr) : base(hcs_nodePtr) { }

        /// <summary>
        /// Category and kind are fixed constants, not queried from native code.
        /// </summary>
        public override Category GetCategory()
        {
            return Category.H_CATEGORY_FUNCTION;
        }

        public override Kind GetKind()
        {
            return Kind.H_KIND_OTHER;
        }        


        public unsafe double GetValue()
        {
            double ret = hcs_C.h_node_get_value(hcs_myPointer());
            ExceptionIxsazo.ThrowException();
            return ret;
        }

        public unsafe double GetPredictedValue(uint time)
        {
            double ret = hcs_C.h_node_get_predicted_value(hcs_myPointer(), hcs_TypePruner.prune(time));
            // Unlike the other two getters, this result is checked with ThrowIfUnderZero rather
            // than ThrowException.
            ExceptionIxsazo.ThrowIfUnderZero(ret);
            return ret;
        }

        public unsafe double GetSampledValue()
        {
            double ret = hcs_C.h_node_get_sampled_value(hcs_myPointer());
            ExceptionIxsazo.ThrowException();
            return ret;
        }
    }
}
