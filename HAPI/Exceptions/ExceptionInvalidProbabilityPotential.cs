/*
 * ThrowException raises this for h_error_invalid_probability_potential; its default message is
 * that native code's name and description.
 */
namespace HAPI
{
	public class ExceptionInvalidProbabilityPotential : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionInvalidProbabilityPotential () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_probability_potential)
		{}

		internal ExceptionInvalidProbabilityPotential (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
