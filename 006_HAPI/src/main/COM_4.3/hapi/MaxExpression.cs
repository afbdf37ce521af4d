#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the maximum operator MAX.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method $compositeexpression$.$tomaximum_compositeexpression$.
	/// However, $maxexpression$.$maxexpression$ is useful when the expression tree is used.
	///
	/// $maxexpression$ is a subtype of $compositeexpression$. Hence, an argument can be
	/// added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("f0fec52c-c3ea-4d6b-2f7b-1ae6f58459e3")]
	public class MaxExpression : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal MaxExpression(ExpressionList arguments):base(new ExpressionList(arguments)) {
		}

		/// <summary>
		/// The constructor builds a new ExpressionList from the caller's list rather than passing
		/// that list itself to the base.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			// Tags this node as MAX. The number of arguments is not fixed by this class.
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_MAX;
			return op;
		}
	}
}
