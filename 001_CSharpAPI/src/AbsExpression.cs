namespace SOLRIFEN {

/// Abs function.
public class AbsExpression : CompositeExpression {
	/// Internal constructor
	internal AbsExpression(ExpressionList operandList) : base(operandList) {
	}

	/// Constructor with argument.
	public AbsExpression(Expression argument) : base(new ExpressionList(argument)) {
	}

	/// Get the type of the expression.
	public override Expression.Operator GetOperator() {
		// This operator code is what FromInternal switches on to rebuild an AbsExpression, so the
		// two must stay paired.
		return Expression.Operator.H_OPERATOR_ABS;
	}
}

}
