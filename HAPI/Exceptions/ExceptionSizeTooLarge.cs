/*
 * ThrowException raises this for h_error_size_too_large; its default message is that code's native
 * name and description.
 */
namespace HAPI
{
	public class ExceptionSizeTooLarge : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionSizeTooLarge () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_size_too_large)
		{}

		internal ExceptionSizeTooLarge (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
