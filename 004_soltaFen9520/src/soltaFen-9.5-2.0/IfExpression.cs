/*
 * Composite expression for the if operator. The three-argument constructor stores the condition,
 * then the first branch, then the second branch as the list's three entries.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("6d08efaf-38d5-bc16-c96b-a63fb9ae0a98")]
    public class IfExpression : CompositeExpression
    {
        internal IfExpression(ExpressionList args)
            : base(args)
        {
        }

        internal IfExpression(Expression conditional, Expression first, Expression second)
            : base(new ExpressionList(conditional, first, second))
        {
        }

        /// <summary>
        /// Fixed tag for the if operator.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_IF;
            return Result;
        }


    }

}
