/*
 * Composite expression tagged H_OPERATOR_SQRT. Its operands are held in the ExpressionList given
 * to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("4c40f737-4ca5-57fc-61d3-513374eea599")]
	public class SqrtExpression : CompositeExpression
	{
		internal SqrtExpression(ExpressionList  arguments):base(arguments)
		{
		}


		/// <summary>
		/// Wraps the single argument in a one-entry ExpressionList.
		/// </summary>
		internal SqrtExpression(Expression argument):base(new ExpressionList(argument))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_SQRT;
		}
	}
}
