/*
 * Describes a gamma distribution expression built from shape and scale plus an optional location,
 * stored in that order in the argument list and tagged H_OPERATOR_GAMMA.
 */
using HapiCore;

namespace HAPI
{
	public class GammaDistribution: CompositeExpression {
		internal GammaDistribution(ExpressionList args): base(args) {
		}
		public GammaDistribution(Expression shape, Expression scale): base(new ExpressionList(shape, scale)) {
		}
		public GammaDistribution(Expression shape, Expression scale, Expression location): base(new ExpressionList(shape, scale, location)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_GAMMA;
			return result;
		}
	}
}
