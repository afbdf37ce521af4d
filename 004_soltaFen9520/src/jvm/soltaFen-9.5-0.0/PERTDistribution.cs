/*
 * Composite expression tagged H_OPERATOR_PERT. Its operands are stored in the ExpressionList given
 * to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("c5e9d9e5-75cd-f2b3-7969-7e6626e66541")]
	public class PERTDistribution : CompositeExpression
	{
		internal PERTDistribution(ExpressionList  arguments):base(arguments)
		{
		}


		/// <summary>
		/// Orders the operands as min, mode, max, shape, producing a four-entry list.
		/// </summary>
		internal PERTDistribution(Expression min,Expression mode,Expression max,Expression shape):base(new ExpressionList(min, mode, max, shape))
		{
		}


		/// <summary>
		/// Omits shape and gives a three-entry list. No default for the missing operand is supplied
		/// here.
		/// </summary>
		internal PERTDistribution(Expression min,Expression mode,Expression max):base(new ExpressionList(min, mode, max))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_PERT;
		}
	}
}
