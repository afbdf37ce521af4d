/*
 * ThrowException raises this for h_error_cyclic_functional_dependency; its default message is that
 * native code's name and description.
 */
namespace HAPI
{
	public class ExceptionCyclicFunctionalDependency : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionCyclicFunctionalDependency () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_cyclic_functional_dependency)
		{}

		internal ExceptionCyclicFunctionalDependency (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
