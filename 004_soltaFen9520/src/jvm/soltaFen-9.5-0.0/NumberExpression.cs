using System;

namespace HAPI
{
	/**
	 * This class encapsules an expression algorithm.
	 */
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("72051ab6-18b5-cf1f-e2c5-2a5610f71b2e")]
	public class NumberExpression: ConstantExpression
	{
		/// <summary>
		/// Holds the number given at construction. No member shown here changes it afterwards.
		/// </summary>
		double value;


		internal NumberExpression(double number)
		{
			this.value = number;
		}


		/**
		 * Returns the number represented by this expression.
		 */
		public double GetNumber()
		{
			return value;
		}


		/**
		 * Returns the operator on the expression.
		 */
		public override Operator GetOperator()
		{
			return Expression.Operator.H_OPERATOR_NUMBER;
		}
		
		
		/// <summary>
		/// Each call creates a new native number expression from the value. A null result throws
		/// rather than being returned.
		/// </summary>
		internal override unsafe void* hhh15235()
		{
			void* exp = hhh9526.hhh11629.hhh8753(this.value);
			ExceptionIxsazo.ThrowIfNull(exp);
			return exp;
		}
	}
}
