#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the, <a
	/// href="http://en.wikipedia.org/wiki/Square_root">Square  Root</a> operator,
	/// Sqrt.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method
	/// $compositeexpression$.$tosquare_compositeexpression$. However,
	/// $sqrtexpression$.$sqrtexpression$ is useful when the expression tree is
	/// modified.
	///
	/// $sqrtexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("d1852a38-ead1-1850-b1be-c72185baf31e")]
	public class SqrtExpression : CompositeExpression {
		/// <summary>
		/// Passes the caller's list as it is. The single-argument form wraps its argument in a new
		/// one-element list.
		/// </summary>
		internal SqrtExpression(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal SqrtExpression(Expression argument):base(new ExpressionList(argument)) {
		}

		/// <summary>
		/// Tags this node as SQRT, regardless of how the argument list is later edited.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_SQRT;
			return op;
		}
	}
}
