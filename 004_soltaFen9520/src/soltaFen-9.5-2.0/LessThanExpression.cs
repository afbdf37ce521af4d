/*
 * Composite expression for a less-than comparison. The two-operand constructor stores argument1 at
 * index 0 and argument2 at index 1.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("ad44bcfc-3eac-a942-1846-90ec43ba599b")]
    public class LessThanExpression : CompositeExpression
    {
        internal LessThanExpression(Expression argument1, Expression argument2)
            : base(new ExpressionList(argument1, argument2))
        {
        }


        internal LessThanExpression(ExpressionList args)
            : base(args)
        {
        }

        /// <summary>
        /// Fixed operator tag for this comparison, the same for both constructors.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_LESS_THAN;
            return Result;
        }

    }

}
