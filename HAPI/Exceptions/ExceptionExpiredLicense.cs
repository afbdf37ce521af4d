/*
 * ThrowException raises this for h_error_expired_license; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionExpiredLicense : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionExpiredLicense () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_expired_license)
		{}

		internal ExceptionExpiredLicense (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
