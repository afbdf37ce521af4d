/*
 * ThrowException raises this for h_error_usage; ThrowArgumentIsNull also throws it for null
 * arguments.
 */
namespace HAPI
{
	public class ExceptionUsage : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionUsage () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_usage)
		{}

		internal ExceptionUsage (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
