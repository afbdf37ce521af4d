#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the Probability operator,
	/// Probability.
	///
	/// This class is mainly used internally. For users it will be far more
	/// convenient to use the factory method $probabilityexpression$.$probabilityexpression$
	/// However, $probabilityexpression$.$probabilityexpression$ is useful
	/// when the expression tree is modified.
	///
	/// $probabilityexpression$ is a subtype of $compositeexpression$. Hence,
	/// an argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("f29f1657-0ff3-8ce3-b3f1-8b369247eb6a")]
	public class ProbabilityExpression : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal ProbabilityExpression(Expression expression):base(new ExpressionList(expression)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal ProbabilityExpression(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Tags this node as PROBABILITY. The single-expression form wraps its argument in a
		/// one-element list.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_PROBABILITY;
			return op;
		}
	}
}
