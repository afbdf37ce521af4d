/*
 * ThrowException raises this for h_error_demo; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionDemo : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionDemo () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_demo)
		{}

		internal ExceptionDemo (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
