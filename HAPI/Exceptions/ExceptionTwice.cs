/*
 * ThrowException raises this for h_error_twice, and ThrowArgumentIsNull also throws it, with its
 * own message.
 */
namespace HAPI
{
	public class ExceptionTwice : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionTwice () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_twice)
		{}

		internal ExceptionTwice (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
