/*
 * Composite expression tagged H_OPERATOR_NOT. Its operands are stored only in the ExpressionList
 * passed to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("9cfd2149-e3e0-8a52-8c2b-7c29da0570e9")]
	public class NotExpression : CompositeExpression
	{
		internal NotExpression(ExpressionList  arguments):base(arguments)
		{
		}


		/// <summary>
		/// Wraps the one argument in a single-entry list.
		/// </summary>
		internal NotExpression(Expression argument):base(new ExpressionList(argument))
		{
		}

        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_NOT;
		}
	}
}
