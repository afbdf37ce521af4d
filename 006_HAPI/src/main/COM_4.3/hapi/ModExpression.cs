#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the modulus operator, Mod.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method
	/// $compositeexpression$.$tomodulus_compositeexpression$. However,
	/// $modexpression$.$modexpression$ is useful when the expression tree is
	/// modified.
	///
	/// $modexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("ca4a3163-dcff-16d3-d47d-129820058f6b")]
	public class ModExpression : CompositeExpression {
		/// <summary>
		/// Passes the caller's list as it is. The two-argument form keeps argument1 before
		/// argument2, and Mod depends on that order.
		/// </summary>
		internal ModExpression(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal ModExpression(Expression argument1, Expression argument2):base(new ExpressionList(argument1, argument2)) {
		}

		/// <summary>
		/// Tags this node as MOD. The operands are read by position, so swapping list entries
		/// changes the meaning.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_MOD;
			return op;
		}
	}
}
