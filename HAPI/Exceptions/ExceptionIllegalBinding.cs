/*
 * ThrowException raises this for h_error_illegal_binding; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionIllegalBinding : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionIllegalBinding () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_illegal_binding)
		{}

		internal ExceptionIllegalBinding (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
