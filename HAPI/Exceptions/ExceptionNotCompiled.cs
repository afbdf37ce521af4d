/*
 * ThrowException raises this for h_error_not_compiled; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionNotCompiled : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionNotCompiled () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_not_compiled)
		{}

		internal ExceptionNotCompiled (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
