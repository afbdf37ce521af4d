#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the does-not-equal
	/// operator, NotEquals.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $compositeexpression$. However,
	/// $notequalsexpression$.$notequalsexpression$ is useful when the
	/// expression tree is modified.
	///
	/// $notequalsexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("a92f85a0-3cfa-088d-83b7-e5022efac81c")]
	public class NotEqualsExpression : CompositeExpression {
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NotEqualsExpression(Expression argument1, Expression argument2):base(new ExpressionList(argument1, argument2)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NotEqualsExpression(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Tags this node as NOT_EQUALS. Both constructors give the base a list, and the
		/// two-argument form keeps argument1 first.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_NOT_EQUALS;
			return op;
		}
	}
}
