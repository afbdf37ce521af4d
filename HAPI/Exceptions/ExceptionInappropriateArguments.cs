/*
 * ThrowException raises this for h_error_inappropriate_arguments; its default message is that
 * code's native name and description.
 */
namespace HAPI
{
	public class ExceptionInappropriateArguments : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInappropriateArguments () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_inappropriate_arguments)
		{}

		internal ExceptionInappropriateArguments (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
