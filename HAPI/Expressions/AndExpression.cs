/*
 * Logical AND over any number of operands; the constructor builds a new ExpressionList from the
 * caller's list before storing it.
 */
namespace HAPI
{
	public class AndExpression : CompositeExpression
	{
		#region Constructors
		public AndExpression(ExpressionList arguments) : base (new ExpressionList (arguments))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator()
		{
			return Operator.H_OPERATOR_AND;
		}
		#endregion
	}
}
