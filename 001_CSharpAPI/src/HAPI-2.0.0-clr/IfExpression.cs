/*
 * Builds a conditional expression from a condition and two branch expressions, stored as
 * condition, first, second, with H_OPERATOR_IF as its operator.
 */
using HapiCore;

namespace HAPI
{
	public class IfExpression: CompositeExpression {
		internal IfExpression(ExpressionList args): base(args) {
		}
		/**
		* Constructs an expression representing conditional ? first : second.
		*/
		public IfExpression(Expression conditional, Expression first, Expression second): base(new ExpressionList(conditional, first, second)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_IF;
			return result;
		}
	}
}
