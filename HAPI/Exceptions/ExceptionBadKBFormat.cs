/*
 * ThrowException raises this for h_error_bad_kb_format; its default message is that code's native
 * name and description.
 */
namespace HAPI
{
	public class ExceptionBadKBFormat : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionBadKBFormat () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_bad_kb_format)
		{}

		internal ExceptionBadKBFormat (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
