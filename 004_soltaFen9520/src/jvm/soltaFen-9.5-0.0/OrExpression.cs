using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("ce0e3a35-4177-20b1-7119-8be504501f16")]
	public class OrExpression : CompositeExpression
	{
		/// <summary>
		/// The given list is wrapped in a new ExpressionList before it reaches the base class, as
		/// in MaxExpression.
		/// </summary>
		internal OrExpression(ExpressionList arguments):base(new ExpressionList(arguments))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_OR;
		}
	}
}
