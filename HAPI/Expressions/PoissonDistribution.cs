/*
 * Poisson distribution with a lambda operand. The list constructor copies its argument, and native
 * decoding also calls it.
 */
namespace HAPI
{
    public class PoissonDistribution : CompositeExpression
    {
        public PoissonDistribution(ExpressionList arguments) : base(new ExpressionList(arguments)) { }

        public PoissonDistribution(Expression lambda) : base(new ExpressionList(lambda)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_POISSON; }
    }
}
