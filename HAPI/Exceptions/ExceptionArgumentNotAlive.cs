/*
 * ExceptionIxsazo.ThrowArgumentNotAlive raises this exception; its default message is the
 * hcs_exception_argument_not_alive constant.
 */
namespace HAPI
{
	public class ExceptionArgumentNotAlive : ExceptionIxsazo
	{
		#region Constructors
		internal ExceptionArgumentNotAlive () : base (hcs_HAPIConstants.hcs_exception_argument_not_alive)
		{}

		internal ExceptionArgumentNotAlive (string message)
			:
			base (message)
		{ }
		#endregion
	}
}
