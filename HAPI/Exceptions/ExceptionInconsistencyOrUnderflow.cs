/*
 * ThrowException raises this for h_error_inconsistency_or_underflow; its default message is that
 * native code's name and description.
 */
namespace HAPI
{
	public class ExceptionInconsistencyOrUnderflow : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInconsistencyOrUnderflow () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_inconsistency_or_underflow)
		{}

		internal ExceptionInconsistencyOrUnderflow (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
