/*
 * ThrowException raises this for h_error_overflow; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionOverflow : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionOverflow () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_overflow)
		{}

		internal ExceptionOverflow (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
