/*
 * ThrowException raises this for h_error_io; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionIO : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionIO () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_io)
		{}

		internal ExceptionIO (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
