/*
 * Leaf expression holding a label string that is checked against null at construction. Converting
 * it to native form creates a new native label expression from the UTF-8 encoded text, and the
 * caller must delete it.
 */
using hcs_CApi;

namespace HAPI
{
    public class LabelExpression : ConstantExpression
    {
        internal string value;

        public LabelExpression(string label)
        {
            ExceptionIxsazo.ThrowArgumentIsNull((object)label);
            this.value = label;
        }

        public string GetLabel()
        {
            return this.value;
        }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_LABEL; }


        internal override unsafe void* hcs_ToNative()
        {
            void* hcs_ptr = hcs_C.h_label_make_expression(hcs_C.UTF8(value));
            ExceptionIxsazo.ThrowIfNull(hcs_ptr);
            return hcs_ptr;
        }

    }
}
