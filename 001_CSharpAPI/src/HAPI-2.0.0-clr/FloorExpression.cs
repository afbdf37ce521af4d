/*
 * Represents floor applied to one argument expression; the argument sits in the base class's list
 * and GetOperator reports H_OPERATOR_FLOOR.
 */
using HapiCore;

namespace HAPI
{
	public class FloorExpression: CompositeExpression {
		internal FloorExpression(ExpressionList args): base(args) {
		}
		/**
		* Constructs an expression representing floor( argument ).
		*/
		public FloorExpression(Expression argument): base(new ExpressionList(argument)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_FLOOR;
			return result;
		}
	}
}
