namespace SOLRIFEN {

/// Logical AND.
public class AndExpression : CompositeExpression {
	/// Constructor with arguments.
	public AndExpression(ExpressionList arguments) : base(new ExpressionList(arguments)) {
	}

	/// Get the type of the expression.
	public override Expression.Operator GetOperator() {
		// FromInternal uses the public constructor here, which copies the operand list it is
		// given.
		return Expression.Operator.H_OPERATOR_AND;
	}
}

}
