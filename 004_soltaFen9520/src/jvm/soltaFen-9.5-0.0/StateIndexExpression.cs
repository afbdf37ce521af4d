/*
 * Composite expression tagged H_OPERATOR_STATE_INDEX. Its operands are carried in the
 * ExpressionList given to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("80870a16-8463-e393-e6ce-c7128d2b5f2c")]
	public class StateIndexExpression : CompositeExpression
	{
		/// <summary>
		/// The discrete node becomes the sole list entry via NodeExpression, whose constructor
		/// throws through ThrowArgumentIsNull when node is null.
		/// </summary>
		internal StateIndexExpression(DiscreteNode node) : base(new ExpressionList(new NodeExpression(node)))
		{
		}


		internal StateIndexExpression(ExpressionList  arguments):base(arguments)
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_STATE_INDEX;
		}
	}
}
