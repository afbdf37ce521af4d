/*
 * ThrowException raises this for h_error_invalid_expression; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionInvalidExpression : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInvalidExpression () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_expression)
		{}

		internal ExceptionInvalidExpression (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
