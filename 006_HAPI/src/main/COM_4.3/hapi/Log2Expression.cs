#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the, <a
	/// href="http://en.wikipedia.org/wiki/Binary_logarithm">base 2 logarithm</a>
	/// operator, Log2.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method
	/// $compositeexpression$.$tobase2logarithm_compositeexpression$. However,
	/// $log2expression$.$log2expression$ is useful when the expression tree is
	/// modified.
	///
	/// $log2expression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("d3963bd3-5359-910d-7e84-481add079fb6")]
	public class Log2Expression : CompositeExpression {
		/// <summary>
		/// Passes the caller's list object to the base as it is. This constructor makes no count
		/// check, so the list keeps whatever number of arguments it has.
		/// </summary>
		internal Log2Expression(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal Log2Expression(Expression argument):base(new ExpressionList(argument)) {
		}

		/// <summary>
		/// Tags this node as a base 2 logarithm. The value ignores the arguments, so it stays the
		/// same when arguments are added or removed.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_LOG2;
			return op;
		}
	}
}
