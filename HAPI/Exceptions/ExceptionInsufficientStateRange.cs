/*
 * ThrowException raises this for h_error_insufficient_state_range; its default message is that
 * code's native name and description.
 */
namespace HAPI
{
	public class ExceptionInsufficientStateRange : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInsufficientStateRange () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_insufficient_state_range)
		{}

		internal ExceptionInsufficientStateRange (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
