/*
 * ThrowException raises this for h_error_division_by_zero; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionDivisionByZero : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionDivisionByZero () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_division_by_zero)
		{}

		internal ExceptionDivisionByZero (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
