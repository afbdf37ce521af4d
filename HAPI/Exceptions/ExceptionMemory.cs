/*
 * ThrowException raises this for h_error_no_memory; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionMemory : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionMemory () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_no_memory)
		{}

		internal ExceptionMemory (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
