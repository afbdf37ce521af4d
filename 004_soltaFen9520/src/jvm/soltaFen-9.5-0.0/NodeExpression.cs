using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("c4882336-d9ca-c0b3-e969-9ba20b3ae4e2")]
	public class NodeExpression : Expression
	{
		/// <summary>
		/// This node is set once by the constructor and returned as is by GetNode.
		/// </summary>
		internal Node  n = null;


		internal NodeExpression(Node node)
		{
			// A null node throws here, which also guards the wrappers that build NodeExpression
			// from a node.
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			this.n=node;
		}


		/**
		 * Returns the node referenced by the expression.
		 */
		public Node GetNode()
		{
			return this.n;
		}

		
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_NODE;
		}

		
		/// <summary>
		/// A new native expression is created from the node on each call. A null result throws
		/// instead of being returned.
		/// </summary>
		internal override unsafe void* hhh15235() {
			void* exp = hhh9526.hhh11629.hhh8721(this.n.hhh5947());
			ExceptionIxsazo.ThrowIfNull(exp);
			return exp;
		}
	}
}
