/*
 * Composite expression for a greater-than-or-equals comparison. With two operands, argument1 is
 * stored at index 0 and argument2 at index 1; the list constructor passes its arguments through
 * unchanged.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("d568b76e-6467-6fc0-434b-56b73df11dff")]
    public class GreaterThanOrEqualsExpression : CompositeExpression
    {
        internal GreaterThanOrEqualsExpression(Expression argument1, Expression argument2)
            : base(new ExpressionList(argument1, argument2))
        {
        }


        internal GreaterThanOrEqualsExpression(ExpressionList args)
            : base(args)
        {
        }

        /// <summary>
        /// Fixed operator tag for this comparison, the same for both constructors.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_GREATER_THAN_OR_EQUALS;
            return Result;
        }

    }

}
