/*
 * Composite expression tagged H_OPERATOR_SIN. GetOperator returns that constant, and the operands
 * live in the list held by CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("aa47bc94-6d77-2335-990d-69f7cee31d54")]
	public class SinExpression : CompositeExpression
	{
		internal SinExpression(ExpressionList  arguments):base(arguments)
		{
		}


		/// <summary>
		/// Wraps the lone argument in a one-element ExpressionList.
		/// </summary>
		internal SinExpression(Expression argument):base(new ExpressionList(argument))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_SIN;
		}
	}
}
