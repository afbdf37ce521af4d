/*
 * ThrowException raises this for h_error_invalid_license; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionInvalidLicense : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInvalidLicense () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_license)
		{}

		internal ExceptionInvalidLicense (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
