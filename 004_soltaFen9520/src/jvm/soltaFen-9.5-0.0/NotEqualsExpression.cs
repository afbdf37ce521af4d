/*
 * Composite expression tagged H_OPERATOR_NOT_EQUALS. Its operands are held in the ExpressionList
 * given to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("116cc10c-0e87-7091-b6de-252bc6fc6a4b")]
	public class NotEqualsExpression : CompositeExpression
	{
		/// <summary>
		/// Keeps argument1 before argument2 in the built list.
		/// </summary>
		internal NotEqualsExpression(Expression argument1, Expression argument2):base(new ExpressionList(argument1, argument2))
		{
		}

		
		/// <summary>
		/// Accepts a prebuilt list and passes it on unchanged, with no check of its length here.
		/// </summary>
		internal NotEqualsExpression(ExpressionList  arguments):base(arguments)
		{
		}
		

		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_NOT_EQUALS;
		}
	}
}
