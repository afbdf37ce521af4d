using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("88b30cea-43c6-08cd-b438-579d3c1b0f37")]
	public class Log2Expression : CompositeExpression
	{
		/// <summary>
		/// The list is passed through as is. The single-argument form builds a one-element list.
		/// The operator is always LOG2.
		/// </summary>
		internal Log2Expression(ExpressionList  arguments):base(arguments)
		{
		}


		internal Log2Expression(Expression argument):base(new ExpressionList(argument))
		{
		}

		
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_LOG2;
		}
	}
}
