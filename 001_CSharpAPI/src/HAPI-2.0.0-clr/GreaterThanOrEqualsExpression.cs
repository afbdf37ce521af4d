/*
 * Builds the comparison argument1 >= argument2, keeping both operands in that order in the base
 * list and reporting H_OPERATOR_GREATER_THAN_OR_EQUALS from GetOperator.
 */
using HapiCore;

namespace HAPI
{
	public class GreaterThanOrEqualsExpression: CompositeExpression {
		/**
		* Constructs an expression representing argument1 &gt;= argument2.
		*/
		public GreaterThanOrEqualsExpression(Expression argument1, Expression argument2): base(new ExpressionList(argument1, argument2)) {
		}

		internal GreaterThanOrEqualsExpression(ExpressionList args): base(args) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_GREATER_THAN_OR_EQUALS;
			return result;
		}
	}
}
