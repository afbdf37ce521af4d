/*
 * Holds a double as a constant expression and builds a native number expression from it on
 * request.
 */
using ixsazo_net;

namespace HAPI
{
    // NumberExpression member functions:
    public class NumberExpression : ConstantExpression
    {
        private double value;

        public NumberExpression(double number)
        {
            value = number;
        }

        public double GetNumber()
        {
            double retVal = value;
            return retVal;
        }

        public override Expression.Operator GetOperator()
        {
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_NUMBER;
            return retVal;
        }

        internal override unsafe void* ToCExpression()
        {
            // Each call allocates a new native expression from the stored value, and a null result
            // is checked.
            void* retVal = domainsPINVOKE.h_number_expression_new(value);

            ExceptionIxsazo.ThrowIfNull(retVal);


            return retVal;
        }
    }

}
