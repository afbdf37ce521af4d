/*
 * Weibull distribution with shape and scale operands and an optional third location operand; the
 * internal constructor receives operand lists decoded from native expressions.
 */
namespace HAPI
{
    public class WeibullDistribution : CompositeExpression
    {
        internal WeibullDistribution(ExpressionList hcs_list) : base(hcs_list) { }

        public WeibullDistribution(Expression shape, Expression scale) : base(new ExpressionList(shape, scale)) { }

        public WeibullDistribution(Expression shape, Expression scale, Expression location) : base(new ExpressionList(shape, scale, location)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_WEIBULL; }
    }
}
