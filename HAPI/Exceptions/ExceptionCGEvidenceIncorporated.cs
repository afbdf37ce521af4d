/*
 * ThrowException raises this for h_error_cg_evidence_incorporated; its default message is that
 * code's native name and description.
 */
namespace HAPI
{
	public class ExceptionCGEvidenceIncorporated : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionCGEvidenceIncorporated () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_cg_evidence_incorporated)
		{}

		internal ExceptionCGEvidenceIncorporated (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
