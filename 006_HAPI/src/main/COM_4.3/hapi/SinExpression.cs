#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the, <a
	/// href="http://en.wikipedia.org/wiki/Sine"> Sin</a> operator,
	/// Sin.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method
	/// $compositeexpression$.$tosin_compositeexpression$. However,
	/// $sinexpression$.$sinexpression$ is useful when the expression tree is
	/// modified.
	///
	/// $sinexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("6b6269bd-2c97-8417-4023-bfda9c3fc789")]
	public class SinExpression : CompositeExpression {
		/// <summary>
		/// Passes the caller's list as it is. The single-argument form below wraps its argument in
		/// a new one-element list.
		/// </summary>
		internal SinExpression(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal SinExpression(Expression argument):base(new ExpressionList(argument)) {
		}

		/// <summary>
		/// Tags this node as SIN. The tag stays fixed whatever arguments the list later holds.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_SIN;
			return op;
		}
	}
}
