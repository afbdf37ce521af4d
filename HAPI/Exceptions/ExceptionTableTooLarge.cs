/*
 * ThrowException raises this for h_error_table_too_large; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionTableTooLarge : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionTableTooLarge () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_table_too_large)
		{}

		internal ExceptionTableTooLarge (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
