#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the multiplication
	/// operator, Multiply.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the operator factory methods of
	/// $compositeexpression$. However,
	/// $multiplyexpression$.$multiplyexpression$ is useful when the
	/// expression tree is modified.
	///
	/// $multiplyexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("f784cb36-346e-9306-1bf3-af5f44037719")]
	public class MultiplyExpression : CompositeExpression {
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal MultiplyExpression(Expression argument1, Expression argument2):base(new ExpressionList(argument1, argument2)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal MultiplyExpression(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Passes the caller's list as it is. The two-argument form keeps argument1 before
		/// argument2 in the new list.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			// Tags this node as MULTIPLY for both constructors. The tag is not affected by later
			// argument edits.
			Expression.Operator op = Expression.Operator.H_OPERATOR_MULTIPLY;
			return op;
		}
	}
}
