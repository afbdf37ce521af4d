/*
 * Describes a geometric distribution expression over one parameter p, stored as the sole argument
 * and tagged H_OPERATOR_GEOMETRIC.
 */
using HapiCore;

namespace HAPI
{
	public class GeometricDistribution: CompositeExpression {
		internal GeometricDistribution(ExpressionList args): base(args) {
		}
		public GeometricDistribution(Expression p): base(new ExpressionList(p)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_GEOMETRIC;
			return result;
		}
	}
}
