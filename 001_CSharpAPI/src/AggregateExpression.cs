namespace SOLRIFEN {

/// Aggregate function.
public class AggregateExpression : CompositeExpression {
	/// Constructor with frequency and severity.
	public AggregateExpression(Expression frequency, Expression severity) : base(new ExpressionList(frequency, severity)) {
	}

	/// Internal constructor
	internal AggregateExpression(ExpressionList operandList) : base(operandList) {
	}

	/// Get the type of the expression.
	public override Expression.Operator GetOperator() {
		// Operands are kept in frequency, severity order, matching the public constructor's
		// parameters.
		return Expression.Operator.H_OPERATOR_AGGREGATE;
	}
}

}
