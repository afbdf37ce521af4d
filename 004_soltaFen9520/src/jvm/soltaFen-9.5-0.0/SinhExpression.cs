/*
 * Composite expression tagged H_OPERATOR_SINH. Its operands are stored only in the ExpressionList
 * passed to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("0ffe6b9d-f12f-7c9d-22f9-4c362a7f2d7c")]
	public class SinhExpression : CompositeExpression
	{
		internal SinhExpression(ExpressionList  arguments):base(arguments)
		{
		}


		/// <summary>
		/// Wraps the lone argument so both constructors hand the base a list.
		/// </summary>
		internal SinhExpression(Expression argument):base(new ExpressionList(argument))
		{
		}

        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_SINH;
		}
	}
}
