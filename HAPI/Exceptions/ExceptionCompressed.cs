/*
 * ThrowException raises this for h_error_compressed; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionCompressed : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionCompressed () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_compressed)
		{}

		internal ExceptionCompressed (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
