#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the Negative Binomial distribution, that is
	/// an expression of the type <TT>NEGATIVEBINOMIAL(1, 0.5)</TT>.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $compositeexpression$. However, $negativeBinomialdistribution$.$NegativeBinomialdistribution$
	/// is useful when the expression tree is modified.
	///
	/// $negativeBinomialdistribution$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("4784f414-b601-09e5-2125-c6e69b5e756a")]
	public class NegativeBinomialDistribution : CompositeExpression {
		/// <summary>
		/// Passes the caller's list as it is. The two-argument form stores r first and p second,
		/// and these are read by position.
		/// </summary>
		internal NegativeBinomialDistribution(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NegativeBinomialDistribution(Expression r, Expression p):base(new ExpressionList(r, p)) {
		}

		/// <summary>
		/// Tags this node as NEGATIVEBINOMIAL. Which argument is r and which is p depends only on
		/// list order.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_NEGATIVEBINOMIAL;
			return op;
		}
	}
}
