/*
 * Constant boolean leaf that turns itself into a native boolean expression instead of a composite
 * one.
 */
using hcs_CApi;

namespace HAPI
{
	public class BooleanExpression : ConstantExpression
	{
		#region Constructors
		public BooleanExpression (bool boolean)
		{
			value = boolean;
		}
		#endregion


		#region Properties
		internal bool value;
		#endregion


		#region Access methods
		public bool GetBoolean ()
		{
			return value;
		}

		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_BOOLEAN;
		}
		#endregion


		#region Methods
		/// <summary>
		/// The native side takes an int, so true becomes 1 and false becomes 0; a null result
		/// triggers the pending native error check.
		/// </summary>
		internal override unsafe void* hcs_ToNative ()
		{
			void* temp = hcs_C.h_boolean_make_expression (value ? 1 : 0);
			ExceptionIxsazo.ThrowIfNull (temp);
			return temp;
		}
		#endregion
	}
}
