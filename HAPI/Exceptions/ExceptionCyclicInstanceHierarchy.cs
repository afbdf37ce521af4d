/*
 * ThrowException raises this for h_error_cyclic_instance_hierarchy; its default message is that
 * native code's name and description.
 */
namespace HAPI
{
	public class ExceptionCyclicInstanceHierarchy : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionCyclicInstanceHierarchy () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_cyclic_instance_hierarchy)
		{}

		internal ExceptionCyclicInstanceHierarchy (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
