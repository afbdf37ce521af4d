/*
 * ThrowException raises this for h_error_functional_dependency; its default message is that code's
 * native name and description.
 */
namespace HAPI
{
	public class ExceptionFunctionalDependency : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionFunctionalDependency () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_functional_dependency)
		{}

		internal ExceptionFunctionalDependency (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
