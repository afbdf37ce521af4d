#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the Or operator.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use use the factory method
	/// $compositeexpression$.$tore_compositeexpression$.
	/// However, $orexpression$.$orexpression$ is useful when the expression tree is
	/// modified.
	///
	/// $orexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("22af9345-4f38-5860-fb42-63bbe30600ec")]
	public class OrExpression : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal OrExpression(ExpressionList arguments):base(new ExpressionList(arguments)) {
		}

		/// <summary>
		/// Tags this node as OR. The constructor builds a new ExpressionList from the caller's
		/// list, and the argument count is not fixed here.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_OR;
			return op;
		}
	}
}
