/*
 * ThrowException raises this for h_error_computation_failed; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionComputationFailed : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionComputationFailed () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_computation_failed)
		{}

		internal ExceptionComputationFailed (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
