/*
 * ThrowException raises this for h_error_cg_limids_not_supported; its default message is that
 * code's native name and description.
 */
namespace HAPI
{
	public class ExceptionCGLIMIDsNotSupported : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionCGLIMIDsNotSupported () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_cg_limids_not_supported)
		{}

		internal ExceptionCGLIMIDsNotSupported (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
