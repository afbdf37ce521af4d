/*
 * ThrowException raises this for h_error_zero_variance; its default message is that code's native
 * name and description.
 */
namespace HAPI
{
	public class ExceptionZeroVariance : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionZeroVariance () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_zero_variance)
		{}

		internal ExceptionZeroVariance (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
