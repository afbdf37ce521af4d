#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the log-normal distribution, that is
	/// an expression of the type <TT>LOGNORMAL(mean, variance, location)</TT>.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $compositeexpression$. However, $lognormaldistribution$.$lognormaldistribution$
	/// is useful when the expression tree is modified.
	///
	/// $lognormaldistribution$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("d9aa7b0f-c98c-1905-60be-f9c9581af151")]
	public class LogNormalDistribution : CompositeExpression {
		/// <summary>
		/// Passes the caller's list as it is. The other two forms build the list in the order mean,
		/// variance and then an optional location.
		/// </summary>
		internal LogNormalDistribution(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal LogNormalDistribution(Expression mean, Expression variance):base(new ExpressionList(mean, variance)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal LogNormalDistribution(Expression mean, Expression variance, Expression location):base(new ExpressionList(mean, variance, location)) {
		}

		/// <summary>
		/// Tags this node as LOGNORMAL for both the two- and three-argument forms. Arguments are
		/// told apart only by their position in the list.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_LOGNORMAL;
			return op;
		}
	}
}
