#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the minimum operator MIN.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method $compositeexpression$.$tominimum_compositeexpression$.
	/// However, $minexpression$.$minexpression$ is useful when the expression tree is used.
	///
	/// $minexpression$ is a subtype of $compositeexpression$. Hence, an argument can be
	/// added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("a613af8e-f30a-0460-6ff3-897f08806eeb")]
	public class MinExpression : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal MinExpression(ExpressionList arguments):base(new ExpressionList(arguments)) {
		}

		/// <summary>
		/// As with MaxExpression, the constructor builds a new ExpressionList from the caller's
		/// list. The tag does not depend on the argument count.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_MIN;
			return op;
		}
	}
}
