namespace SOLRIFEN {

/// Beta distribution. If both `a` and `b` are non-zero, then the distribution is finite.
public class BetaDistribution : CompositeExpression {
	/// Internal constructor
	internal BetaDistribution(ExpressionList operandList) : base(operandList) {
	}

	/// Constructor with shape parameters, and range parameters.
	public BetaDistribution(Expression alpha, Expression beta, Expression a, Expression b) : base(new ExpressionList(alpha, beta, a, b)) {
	}

	/// Constructor with shape parameters.
	public BetaDistribution(Expression alpha, Expression beta) : base(new ExpressionList(alpha, beta)) {
	}

	/// Get the type of the expression.
	public override Expression.Operator GetOperator() {
		// Operands are alpha, beta, then optionally a and b; the public constructors give either
		// two or four.
		return Expression.Operator.H_OPERATOR_BETA;
	}
}

}
