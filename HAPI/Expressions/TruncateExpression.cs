/*
 * Truncation of a distribution. The three-operand form stores low, distribution and high, and the
 * two-operand form stores a then b; native lists arrive via the internal constructor.
 */
namespace HAPI
{
    public class TruncateExpression : CompositeExpression
    {
        internal TruncateExpression(ExpressionList hcs_list) : base(hcs_list) { }


        public TruncateExpression(Expression low, Expression distribution, Expression high) : base(new ExpressionList(low, distribution, high)) { }


        public TruncateExpression(Expression a, Expression b) : base(new ExpressionList(a, b)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_TRUNCATE; }
    }
}
