/*
 * Composite expression tagged H_OPERATOR_PROBABILITY. Its operand list is handed to
 * CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("80e5aa14-f1ef-4de0-9b6f-a0c668f672fc")]
	public class ProbabilityExpression : CompositeExpression
	{
		/// <summary>
		/// Wraps the single expression in a one-entry ExpressionList, matching the shape the list
		/// constructor would receive.
		/// </summary>
		internal ProbabilityExpression(Expression expression):base(new ExpressionList(expression))
		{
		}


		internal ProbabilityExpression(ExpressionList  arguments):base(arguments)
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_PROBABILITY;
		}
	}
}
