namespace SOLRIFEN {

/// Addition.
public class AddExpression : CompositeExpression {
	/// Constructor with arguments.
	public AddExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)) {
	}

	/// Internal constructor
	internal AddExpression(ExpressionList operandList) : base(operandList) {
	}

	/// Get the type of the expression.
	public override Expression.Operator GetOperator() {
		// FromInternal maps this code back to AddExpression, so changing it breaks the round trip.
		return Expression.Operator.H_OPERATOR_ADD;
	}
}

}
