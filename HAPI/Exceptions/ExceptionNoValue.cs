/*
 * ThrowException raises this for h_error_no_value; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionNoValue : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionNoValue () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_no_value)
		{}

		internal ExceptionNoValue (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
