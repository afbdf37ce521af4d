/*
 * ThrowException raises this for h_error_parse; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionParse : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionParse () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_parse)
		{}

		internal ExceptionParse (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
