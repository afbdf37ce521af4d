/*
 * Holds a label string as a constant expression and, on request, builds the matching native label
 * expression.
 */
using System;

using ixsazo_net;

namespace HAPI
{


    // LabelExpression member functions:
    public class LabelExpression : ConstantExpression
    {
        internal String value;

        public LabelExpression(String label)
        {
            // A null label is rejected, so value is never null after construction.
            ExceptionIxsazo.ThrowArgumentIsNull(label);
            value = label;
        }

        public String GetLabel()
        {
            String retVal = value;
            return retVal;
        }

        public override Expression.Operator GetOperator()
        {
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_LABEL;
            return retVal;
        }

        internal override unsafe void* ToCExpression()
        {
            // Each call allocates a new native expression from the stored label, and a null result
            // is checked.
            void* retVal = domainsPINVOKE.h_label_expression_new(value);

            ExceptionIxsazo.ThrowIfNull(retVal);


            return retVal;
        }
    }

}
