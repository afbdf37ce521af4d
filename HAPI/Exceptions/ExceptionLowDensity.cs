/*
 * ThrowException raises this for h_error_low_density; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionLowDensity : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionLowDensity () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_low_density)
		{}

		internal ExceptionLowDensity (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
