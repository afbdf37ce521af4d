/*
 * ThrowException raises this for h_error_chain_graph; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionChainGraph : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionChainGraph () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_chain_graph)
		{}

		internal ExceptionChainGraph (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
