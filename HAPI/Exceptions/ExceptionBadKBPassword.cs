/*
 * ThrowException raises this for h_error_bad_kb_password; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionBadKBPassword : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionBadKBPassword () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_bad_kb_password)
		{}

		internal ExceptionBadKBPassword (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
