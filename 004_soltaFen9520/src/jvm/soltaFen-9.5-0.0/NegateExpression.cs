/*
 * Composite expression tagged H_OPERATOR_NEGATE. The operand list reaches CompositeExpression
 * either as given or built from a single argument.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("b56d4cde-baa4-44f4-e033-caac0184c439")]
	public class NegateExpression : CompositeExpression
	{
		/// <summary>
		/// Wraps the single argument in a one-element ExpressionList.
		/// </summary>
		internal NegateExpression(Expression argument):base(new ExpressionList(argument))
		{
		}


		internal NegateExpression(ExpressionList  arguments):base(arguments)
		{
		}
		

		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_NEGATE;
		}
	}
}
