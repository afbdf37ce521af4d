/*
 * Composite expression tagged H_OPERATOR_POISSON. Its operands are held in an ExpressionList given
 * to CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("5d9908eb-4bad-128e-b861-6dc9fd31870b")]
	public class PoissonDistribution : CompositeExpression
	{
		/// <summary>
		/// Builds a new ExpressionList from arguments and passes that, whereas most list
		/// constructors in these classes pass the caller's list directly.
		/// </summary>
		internal PoissonDistribution(ExpressionList arguments):base(new ExpressionList(arguments))
		{
		}


		internal PoissonDistribution(Expression lambda):base(new ExpressionList(lambda))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_POISSON;
		}
	}
}
