/*
 * Floor operator over a single operand, built from one argument or a natively decoded operand
 * list.
 */
namespace HAPI
{
    public class FloorExpression : CompositeExpression
    {
        internal FloorExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public FloorExpression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_FLOOR; }
    }
}
