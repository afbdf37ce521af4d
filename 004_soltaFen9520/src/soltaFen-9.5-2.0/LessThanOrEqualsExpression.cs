/*
 * Composite expression for a less-than-or-equals comparison. The two-operand constructor stores
 * argument1 before argument2; the list constructor passes a prepared list straight to the base.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("6bb713e9-11d1-92f8-c696-690983b8a93e")]
    public class LessThanOrEqualsExpression : CompositeExpression
    {
        internal LessThanOrEqualsExpression(Expression argument1, Expression argument2)
            : base(new ExpressionList(argument1, argument2))
        {
        }


        internal LessThanOrEqualsExpression(ExpressionList args)
            : base(args)
        {
        }

        /// <summary>
        /// Fixed operator tag for this comparison, the same for both constructors.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_LESS_THAN_OR_EQUALS;
            return Result;
        }

    }

}
