/*
 * ThrowException raises this for h_error_invalid_state_values; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionInvalidStateValues : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInvalidStateValues () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_state_values)
		{}

		internal ExceptionInvalidStateValues (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
