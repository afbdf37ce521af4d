/*
 * Natural logarithm of one operand, built from an argument or a natively decoded operand list.
 */
namespace HAPI
{
    public class LogExpression : CompositeExpression
    {
        internal LogExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public LogExpression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_LOG; }
    }
}
