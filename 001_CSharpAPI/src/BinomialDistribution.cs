namespace SOLRIFEN {

/// Binomial distribution. The sum of n Bernoulli distributed random variables with probability p.
public class BinomialDistribution : CompositeExpression {
	/// Internal constructor
	internal BinomialDistribution(ExpressionList operandList) : base(operandList) {
	}

	/// Constructor with the probability and number of trials.
	public BinomialDistribution(Expression n, Expression p) : base(new ExpressionList(n, p)) {
	}

	/// Get the type of the expression.
	public override Expression.Operator GetOperator() {
		// Operand order is n then p, following the constructor's parameters rather than its
		// summary's wording.
		return Expression.Operator.H_OPERATOR_BINOMIAL;
	}
}

}
