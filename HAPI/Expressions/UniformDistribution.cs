/*
 * Uniform distribution with two operands, a then b, or a list decoded from native code.
 */
namespace HAPI
{
    public class UniformDistribution : CompositeExpression
    {
        internal UniformDistribution(ExpressionList hcs_list) : base(hcs_list) { }

        public UniformDistribution(Expression a, Expression b) : base(new ExpressionList(a, b)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_UNIFORM; }
    }
}
