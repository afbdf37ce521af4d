/*
 * ThrowException raises this for h_error_error; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionError : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionError () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_error)
		{}

		internal ExceptionError (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
