/*
 * ThrowException raises this for h_error_bad_kb_version; its default message is that code's native
 * name and description.
 */
namespace HAPI
{
	public class ExceptionBadKBVersion : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionBadKBVersion () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_bad_kb_version)
		{}

		internal ExceptionBadKBVersion (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
