/*
 * Negative binomial distribution with operands r then p; the internal constructor accepts the
 * operand list decoded from a native expression.
 */
namespace HAPI
{
    public class NegativeBinomialDistribution : CompositeExpression
    {
        internal NegativeBinomialDistribution(ExpressionList hcs_list) : base(hcs_list) { }

        public NegativeBinomialDistribution(Expression r, Expression p) : base(new ExpressionList(r, p)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_NEGATIVEBINOMIAL; }
    }
}
