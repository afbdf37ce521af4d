#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the Poisson distribution, that is
	/// an expression of the type <TT>Poisson(lambda)</TT>.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $compositeexpression$. However, $poissondistribution$.$poissondistribution$
	/// is useful when the expression tree is modified.
	///
	/// $poissondistribution$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("65500e3a-79e2-29ac-eaff-e9ad0f765d95")]
	public class PoissonDistribution : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal PoissonDistribution(ExpressionList arguments):base(new ExpressionList(arguments)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal PoissonDistribution(Expression lambda):base(new ExpressionList(lambda)) {
		}

		/// <summary>
		/// Tags this node as POISSON. The list constructor builds a new ExpressionList, and the
		/// single form wraps lambda.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_POISSON;
			return op;
		}
	}
}
