#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the, <a
	/// href="http://en.wikipedia.org/wiki/Hyperbolic_function">
	/// Hyperbolic Sin</a> operator,
	/// Sinh.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method
	/// $compositeexpression$.$tosinh_compositeexpression$. However,
	/// $sinhexpression$.$sinhexpression$ is useful when the expression tree is
	/// modified.
	///
	/// $sinhexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("3a08aff0-9d94-d7c2-7242-28d4bc23aeff")]
	public class SinhExpression : CompositeExpression {
		/// <summary>
		/// Passes the caller's list as it is. The single-argument form wraps its argument in a new
		/// one-element list.
		/// </summary>
		internal SinhExpression(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal SinhExpression(Expression argument):base(new ExpressionList(argument)) {
		}

		/// <summary>
		/// Tags this node as SINH, regardless of how the argument list is later edited.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_SINH;
			return op;
		}
	}
}
