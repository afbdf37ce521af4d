/*
 * Composite expression tagged H_OPERATOR_MOD. Either constructor ends with all operands in one
 * ExpressionList held by CompositeExpression.
 */
using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("052ce25b-c401-e147-d0e2-476c683b4072")]
	public class ModExpression : CompositeExpression
	{
		internal ModExpression(ExpressionList  arguments):base(arguments)
		{
		}
		

		/// <summary>
		/// Packs the two arguments into a list in the order given, so argument1 stays first and
		/// argument2 second.
		/// </summary>
		internal ModExpression(Expression argument1, Expression argument2):base(new ExpressionList(argument1, argument2))
		{
		}
        
		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_MOD;
		}
	}
}
