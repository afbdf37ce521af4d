/*
 * Composite expression tagged H_OPERATOR_QUANTILE. Its operands travel in the ExpressionList given
 * to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("84673184-28b9-c9ba-b3d4-430d1a544d03")]
	public class QuantileExpression : CompositeExpression
	{
		/// <summary>
		/// Wraps node in a NodeExpression as the first entry, followed by probability.
		/// NodeExpression's constructor rejects a null node through ThrowArgumentIsNull before the
		/// base runs.
		/// </summary>
		internal QuantileExpression(Node node,Expression probability):base(new ExpressionList(new NodeExpression(node), probability))
		{
		}


		internal QuantileExpression(ExpressionList  arguments):base(arguments)
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_QUANTILE;
		}
	}
}
