/*
 * Composite expression tagged H_OPERATOR_LOGNORMAL. Its operands are held only in the
 * ExpressionList passed to CompositeExpression, in the order the constructor receives them.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("1b0e29c5-43bc-ed46-4463-a036e167e91f")]
	  public class LogNormalDistribution : CompositeExpression
	{
		internal LogNormalDistribution(ExpressionList  arguments):base(arguments)
		{
		}


		/// <summary>
		/// Builds a two-entry list in the order mean, variance.
		/// </summary>
		internal LogNormalDistribution(Expression mean,Expression variance):base(new ExpressionList(mean, variance))
		{
		}


		/// <summary>
		/// Appends location as a third entry after mean and variance. Only the list reaches the
		/// base, so list position is the sole record of which operand is which.
		/// </summary>
		internal LogNormalDistribution(Expression mean,Expression variance,Expression location):base(new ExpressionList(mean, variance, location))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_LOGNORMAL;
		}
	}
}
