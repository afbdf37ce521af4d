using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("1f225c58-2878-800b-3777-250c08dacea9")]
	public class MinExpression : CompositeExpression
	{
		/// <summary>
		/// Like MaxExpression, the given list is wrapped in a new ExpressionList before it reaches
		/// the base class.
		/// </summary>
		internal MinExpression(ExpressionList arguments):base(new ExpressionList(arguments))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_MIN;
		}
	}
}
