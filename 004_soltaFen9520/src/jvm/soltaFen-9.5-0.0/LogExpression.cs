/*
 * Composite expression tagged H_OPERATOR_LOG. GetOperator always returns that constant, and the
 * operands are kept only in the ExpressionList handed to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("d5354ee1-dbf8-987d-8e07-522327f0d329")]
	public class LogExpression : CompositeExpression
	{
		internal LogExpression(ExpressionList  arguments):base(arguments)
		{
		}


		/// <summary>
		/// Wraps the lone argument in a one-element ExpressionList, so both constructors reach the
		/// base in the same way.
		/// </summary>
		internal LogExpression(Expression argument):base(new ExpressionList(argument))
		{
		}

        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_LOG;
		}
	}
}
