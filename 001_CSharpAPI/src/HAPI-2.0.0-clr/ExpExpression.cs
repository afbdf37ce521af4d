/*
 * Represents exp applied to one argument expression, storing the argument in the base list and
 * reporting H_OPERATOR_EXP as its operator.
 */
using HapiCore;

namespace HAPI
{
	public class ExpExpression: CompositeExpression {
		internal ExpExpression(ExpressionList args): base(args) {
		}
		/**
		* Constructs an expression representing exp( argument ).
		*/
		public ExpExpression(Expression argument): base(new ExpressionList(argument)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_EXP;
			return result;
		}
	}
}
