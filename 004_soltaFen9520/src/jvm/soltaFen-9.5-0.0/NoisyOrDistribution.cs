using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("22b0079f-7392-a3a7-572f-dd5c5a7de78f")]
	public class NoisyOrDistribution : CompositeExpression
	{
		/// <summary>
		/// The given list is wrapped in a new ExpressionList. There is no fixed-arity constructor.
		/// </summary>
		internal NoisyOrDistribution(ExpressionList  arguments):base(new ExpressionList(arguments))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_NOISYOR;
		}
	}
}
