/*
 * Describes an exponential distribution expression with a scale and an optional location, held in
 * that order in the base argument list and tagged H_OPERATOR_EXPONENTIAL.
 */
using HapiCore;

namespace HAPI
{
	public class ExponentialDistribution: CompositeExpression {
		internal ExponentialDistribution(ExpressionList args): base(args) {
		}
		public ExponentialDistribution(Expression scale): base(new ExpressionList(scale)) {
		}
		public ExponentialDistribution(Expression scale, Expression location): base(new ExpressionList(scale, location)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_EXPONENTIAL;
			return result;
		}
	}
}
