/*
 * Composite expression tagged H_OPERATOR_NEGATIVEBINOMIAL. Its operands are held in the
 * ExpressionList given to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("edafb365-4d99-8626-e8b1-6f32074c9450")]
	public class NegativeBinomialDistribution : CompositeExpression
	{
		internal NegativeBinomialDistribution(ExpressionList  arguments):base(arguments)
		{
		}


		/// <summary>
		/// Orders the operands as r, then p. Once the list is passed to the base, list position is
		/// the only thing that tells the two apart.
		/// </summary>
		internal NegativeBinomialDistribution(Expression r, Expression p):base(new ExpressionList(r, p))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_NEGATIVEBINOMIAL;
		}
	}
}
