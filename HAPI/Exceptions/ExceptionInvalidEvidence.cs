/*
 * ThrowException raises this for h_error_invalid_evidence; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionInvalidEvidence : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInvalidEvidence () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_evidence)
		{}

		internal ExceptionInvalidEvidence (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
