/*
 * Composite expression tagged H_OPERATOR_MULTIPLY, built either from two operands or from an
 * already assembled ExpressionList.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("49f70861-15a9-ea1d-8cf7-6ec3f7432fde")]
	public class MultiplyExpression : CompositeExpression
	{
		/// <summary>
		/// Keeps argument1 and argument2 in that order as the first and second list entries.
		/// </summary>
		internal MultiplyExpression(Expression argument1, Expression argument2):base(new ExpressionList(argument1, argument2))
		{
		}

		
		/// <summary>
		/// Passes the caller's list straight to the base without building a new ExpressionList.
		/// </summary>
		internal MultiplyExpression(ExpressionList  arguments):base(arguments)
		{
		}
		

		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_MULTIPLY;
		}
	}
}
