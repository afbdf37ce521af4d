#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public CompositeExpression
	///
	/// This class implements an expression of the Quantile operator,
	/// Quantile.
	///
	/// This class is mainly used internally. For users it will be far more
	/// convenient to use the factory method $compositeexpression$.$toquantile_compositeexpression$
	/// However, $quantileexpression$.$quantileexpression$ is useful when the
	/// expression tree is modified.
	///
	/// $quantileexpression$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("29d409ed-296a-9119-a09f-313165bdf584")]
	public class QuantileExpression : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal QuantileExpression(Node node, Expression probability):
			base(new ExpressionList(new NodeExpression(node), probability)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal QuantileExpression(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Tags this node as QUANTILE. The node form wraps node in a NodeExpression first and puts
		/// probability second.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_QUANTILE;
			return op;
		}
	}
}
