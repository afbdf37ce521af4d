#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the natural logarithm operator
	/// Log.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method
	/// $compositeexpression$.$tonaturallogarithm_compositeexpression$. However,
	/// $logexpression$.$logexpression$ is useful when the expression tree is
	/// modified.
	///
	/// $logexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("23f80946-8cea-81bd-b00b-af865d721676")]
	public class LogExpression : CompositeExpression {
		/// <summary>
		/// Passes the caller's list object to the base as it is. Unlike the one-argument form, it
		/// does no wrapping and no count check of its own.
		/// </summary>
		internal LogExpression(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal LogExpression(Expression argument):base(new ExpressionList(argument)) {
		}

		/// <summary>
		/// Tags this node as a natural logarithm. The tag stays the same however the argument list
		/// is later edited.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_LOG;
			return op;
		}
	}
}
