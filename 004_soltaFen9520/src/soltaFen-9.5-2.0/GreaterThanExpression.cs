/*
 * Composite expression for a greater-than comparison. The two-operand constructor stores argument1
 * before argument2, so their order in the list follows the parameters.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("00cf5765-f845-c9cd-87f2-b56313e8bb98")]
    public class GreaterThanExpression : CompositeExpression
    {
        internal GreaterThanExpression(Expression argument1, Expression argument2)
            : base(new ExpressionList(argument1, argument2))
        {
        }


        internal GreaterThanExpression(ExpressionList args)
            : base(args)
        {
        }

        /// <summary>
        /// Fixed operator tag for this comparison, the same for both constructors.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_GREATER_THAN;
            return Result;
        }

    }

}
