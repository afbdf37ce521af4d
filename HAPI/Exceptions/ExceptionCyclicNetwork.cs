/*
 * ThrowException raises this for h_error_cyclic_network; its default message is that code's native
 * name and description.
 */
namespace HAPI
{
	public class ExceptionCyclicNetwork : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionCyclicNetwork () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_cyclic_network)
		{}

		internal ExceptionCyclicNetwork (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
