/*
 * NoisyOR distribution over a variable number of operands, copied into a fresh list on
 * construction.
 */
namespace HAPI
{
    public class NoisyOrDistribution : CompositeExpression
    {
        public NoisyOrDistribution(ExpressionList arguments) : base(new ExpressionList(arguments)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_NOISYOR; }
    }
}
