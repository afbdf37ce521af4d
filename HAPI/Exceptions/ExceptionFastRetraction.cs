/*
 * ThrowException raises this for h_error_fast_retraction; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionFastRetraction : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionFastRetraction () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_fast_retraction)
		{}

		internal ExceptionFastRetraction (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
