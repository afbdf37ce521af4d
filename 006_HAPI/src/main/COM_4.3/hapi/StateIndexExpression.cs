#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public CompositeExpression
	///
	/// This class implements an expression of the state index operator, Node-&gt;State.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory method
	/// $compositeexpression$.$StateIndex_Function$.  However,
	/// $stateindexexpression$.$stateindexexpression$ is useful when the
	/// expression tree is modified.
	///
	/// $stateindexexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("9d1e8064-f845-4646-8058-6331fe8e6081")]
	public class StateIndexExpression : CompositeExpression {
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal StateIndexExpression(DiscreteNode node):base(new ExpressionList(new NodeExpression(node))) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal StateIndexExpression(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Tags this node as STATE_INDEX. The node form wraps the DiscreteNode in a NodeExpression
		/// as the only argument.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_STATE_INDEX;
			return op;
		}
	}
}
