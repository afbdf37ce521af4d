#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the power operator, Power.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method $compositeexpression$.$topower_compositeexpression$.
	/// However, $powerexpression$.$powerexpression$ is useful when the expression
	/// tree is modified.
	///
	/// $powerexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("7626df66-7e78-3f5d-fff2-72fe41779b7b")]
	public class PowerExpression : CompositeExpression {
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal PowerExpression(Expression b, Expression exponent):base(new ExpressionList(b, exponent)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal PowerExpression(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Tags this node as POWER. The two-argument form keeps b before exponent, and position
		/// decides which is which.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_POWER;
			return op;
		}
	}
}
