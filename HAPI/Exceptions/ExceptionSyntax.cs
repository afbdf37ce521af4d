/*
 * ThrowException raises this for h_error_syntax; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionSyntax : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionSyntax () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_syntax)
		{}

		internal ExceptionSyntax (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
