/*
 * ThrowException raises this for h_error_rounding; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionRounding : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionRounding () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_rounding)
		{}

		internal ExceptionRounding (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
