#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public CompositeExpression
	///
	/// This class implements an expression of the NOT operator
	/// $NOT_operator$.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the intuitive $compositeexpression$
	/// factory method
	/// $compositeexpression$.$tonegation_compositeexpression$.  However,
	/// $notexpression$.$notexpression$ is useful when the
	/// expression tree is modified.
	///
	/// $notexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("8786e0b9-ccd0-41c3-190e-05f40002db9c")]
	public class NotExpression : CompositeExpression {
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NotExpression(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NotExpression(Expression argument):base(new ExpressionList(argument)) {
		}

		/// <summary>
		/// Tags this node as NOT, which differs from NEGATE. The single-argument constructor wraps
		/// its argument in a one-element list.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_NOT;
			return op;
		}
	}
}
