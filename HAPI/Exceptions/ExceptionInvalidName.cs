/*
 * ThrowException raises this for h_error_invalid_name; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionInvalidName : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInvalidName () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_name)
		{}

		internal ExceptionInvalidName (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
