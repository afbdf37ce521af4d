#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the subtraction
	/// operator, Subtract.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the operator factory methods of
	/// $compositeexpression$. However,
	/// $subtractexpression$.$subtractexpression$ is useful when the
	/// expression tree is modified.
	///
	/// $subtractexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("5d7bcaf5-0313-fd0b-892a-5c0a1a8259b1")]
	public class SubtractExpression : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal SubtractExpression(Expression argument1, Expression argument2):
			base(new ExpressionList(argument1, argument2)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal SubtractExpression(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Tags this node as SUBTRACT. The two-argument form keeps argument1 before argument2, so
		/// their order matters.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_SUBTRACT;
			return op;
		}
	}
}
