#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public expression 
	///
	/// This class implements an expression tree of the type Node. It
	/// contains a single $node$ value.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $expression$. However, $nodeexpression$.$nodeexpression$ is useful
	/// when the expression tree is modified.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("c84c7f05-e0e3-ccd9-e58c-2de62177baee")]
	public class NodeExpression : Expression
	{
		// The ixsazo node of the expression
		internal Node n = null;

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NodeExpression(Node node)
		{
			// A null node throws here, so n is never null after construction.
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			n = node;
		}

		///
		/// @return The ixsazo node of the expression 
		///
		/// Return the ixsazo node contained in this expression. You may
		/// use this node to modify the node subsequently, i.e. setting
		/// new parents, change dimension of tables etc.
		///
		public Node GetNode()
		{
			// Returns the stored Node object itself, not a copy. Changes made through it affect
			// the node this expression refers to.
			Node node = n;
			return node;
		}

		/// <summary>
		/// Tags this node as NODE. It is a leaf holding a Node and has no argument list.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_NODE;
			return op;
		}

		///
		/// @internal
		/// Clone this expression, do not use!
		/// @endinternal
		///
		/// Should not be public since, the resulting expression tree is
		/// inconsistent. We do not want to copy the node,
		/// only the reference to it.
		///
		internal override unsafe void* hhh15235()
		{
			// Only the node reference is cloned, through hhh8721 of the node's pointer. The node
			// itself is not copied.
			void* clone     = hhh9526.hhh11629.hhh8721(n.hhh5947());
			// A null clone throws, so callers such as HModel.SetExpression never receive null.
			ExceptionIxsazo.ThrowIfNull(clone);
			void* result = clone;
			return result;
		}
	}
}
