/*
 * Composite expression tagged H_OPERATOR_SUBTRACT. Its operands are kept in the ExpressionList
 * passed to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("e8e5ea39-ba3e-1324-8b8b-4420ee9fafdb")]
	public class SubtractExpression : CompositeExpression
	{
		internal SubtractExpression(ExpressionList  arguments):base(arguments)
		{
		}
		

		/// <summary>
		/// Keeps argument1 first and argument2 second, so swapping them changes which operand the
		/// list puts first.
		/// </summary>
		internal SubtractExpression(Expression argument1, Expression argument2):base(new ExpressionList(argument1, argument2))
		{
		}
        
		
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_SUBTRACT;
		}
	}
}
