/*
 * Conditional whose operands are, in order, the condition, the first branch and the second branch;
 * native decoding uses the list constructor.
 */
namespace HAPI
{
    public class IfExpression : CompositeExpression
    {
        internal IfExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public IfExpression(Expression conditional, Expression first, Expression second) : base(new ExpressionList(conditional, first, second)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_IF; }
    }
}
