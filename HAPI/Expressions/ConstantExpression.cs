/*
 * Abstract base for leaf expressions such as BooleanExpression; it adds no state of its own.
 */
namespace HAPI
{
	public abstract class ConstantExpression : Expression
	{
		#region Constructors
		protected ConstantExpression ()
		{
		}
		#endregion
	}
}
