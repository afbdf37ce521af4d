#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the negation operator,
	/// Negate.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the intuitive $compositeexpression$
	/// factory method
	/// $compositeexpression$.$tonegation_compositeexpression$.  However,
	/// $negateexpression$.$negateexpression$ is useful when the
	/// expression tree is modified.
	///
	/// $negateexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("02b94b20-fde2-8bc7-6098-ae1556be1b54")]
	public class NegateExpression : CompositeExpression {
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NegateExpression(Expression argument):base(new ExpressionList(argument)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NegateExpression(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Tags this node as NEGATE. The single-argument constructor wraps its argument in a new
		/// one-element list, while the list form passes the caller's list as it is.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_NEGATE;
			return op;
		}
	}
}
