/*
 * ThrowException raises this for h_error_normalization; its default message is that code's native
 * name and description.
 */
namespace HAPI
{
	public class ExceptionNormalization : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionNormalization () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_normalization)
		{}

		internal ExceptionNormalization (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
