/*
 * ThrowException raises this for h_error_enumeration; its default message is that code's name and
 * description.
 */
namespace HAPI
{
	public class ExceptionEnumeration : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionEnumeration () : base (hcs_CSCallback.hcs_HType.h_error_t.h_error_enumeration)
		{}

		internal ExceptionEnumeration (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
