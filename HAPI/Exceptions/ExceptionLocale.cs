/*
 * ThrowException raises this for h_error_locale; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionLocale : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionLocale () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_locale)
		{}

		internal ExceptionLocale (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
