/*
 * Composite expression tagged H_OPERATOR_POWER, built either from two operands or from a ready
 * ExpressionList.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("f7910c3d-8d6a-1b6c-7afe-7097b7e54aa6")]
	public class PowerExpression : CompositeExpression
	{
		/// <summary>
		/// Places b first and exponent second in the list, so their order decides which operand is
		/// which.
		/// </summary>
		internal PowerExpression(Expression b, Expression exponent):base(new ExpressionList(b, exponent))
		{
		}

		internal PowerExpression(ExpressionList  arguments):base(arguments)
		{
		}
		

		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_POWER;
		}
	}
}
