/*
 * Composite expression tagged H_OPERATOR_NORMAL. Its operands sit in the ExpressionList passed to
 * CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("883031ed-2005-5903-af1f-037ad5725a1d")]
	public class NormalDistribution : CompositeExpression
	{
		/// <summary>
		/// Puts mean first and variance second in the two-entry list.
		/// </summary>
		internal NormalDistribution(Expression mean,Expression variance):base(new ExpressionList(mean, variance))
		{
		}


		internal NormalDistribution(ExpressionList  arguments):base(arguments)
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_NORMAL;
		}
	}
}
