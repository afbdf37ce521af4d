/*
 * Leaf expression holding a double. Converting it to native form creates a new native number
 * expression with that value, and the caller must delete it, as Expression.ExpressionToString
 * does.
 */
using hcs_CApi;

namespace HAPI
{
    public class NumberExpression : ConstantExpression
    {
        private double value;

        public NumberExpression(double number)
        {
            this.value = number;
        }

        public double GetNumber()
        {
            return this.value;
        }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_NUMBER; }


        internal override unsafe void* hcs_ToNative()
        {
            void* hcs_ptr = hcs_C.h_number_make_expression(value);
            ExceptionIxsazo.ThrowIfNull(hcs_ptr);
            return hcs_ptr;
        }
    }
}
