/*
 * ThrowException raises this for h_error_no_equilibrium; its default message is that code's native
 * name and description.
 */
namespace HAPI
{
	public class ExceptionNoEquilibrium : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionNoEquilibrium () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_no_equilibrium)
		{}

		internal ExceptionNoEquilibrium (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
