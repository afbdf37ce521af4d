/*
 * Geometric distribution with one probability operand p, or an operand list decoded from native
 * code.
 */
namespace HAPI
{
    public class GeometricDistribution : CompositeExpression
    {
        internal GeometricDistribution(ExpressionList hcs_list) : base(hcs_list) { }

        public GeometricDistribution(Expression p) : base(new ExpressionList(p)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_GEOMETRIC; }
    }
}
