/*
 * No mapping in ThrowException produces this exception; its default message is the
 * hcs_exception_object_not_alive constant instead.
 */
namespace HAPI
{
	public class ExceptionObjectNotAlive : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionObjectNotAlive () : base (hcs_HAPIConstants.hcs_exception_object_not_alive)
		{}

		internal ExceptionObjectNotAlive (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
