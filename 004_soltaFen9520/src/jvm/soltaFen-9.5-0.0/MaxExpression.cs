using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("4e15b77c-5fb4-a645-1d60-b3d8a30ee332")]
	public class MaxExpression : CompositeExpression
	{
		/// <summary>
		/// The given list is wrapped in a new ExpressionList rather than passed directly. There is
		/// no fixed-arity constructor.
		/// </summary>
		internal MaxExpression(ExpressionList arguments):base(new ExpressionList(arguments))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_MAX;
		}
	}
}
