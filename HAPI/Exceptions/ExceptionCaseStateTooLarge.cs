/*
 * ThrowException raises this for h_error_case_state_too_large; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionCaseStateTooLarge : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionCaseStateTooLarge () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_case_state_too_large)
		{}

		internal ExceptionCaseStateTooLarge (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
