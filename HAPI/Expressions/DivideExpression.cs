/*
 * Division node whose first operand is the nominator and second the denominator, reported as
 * H_OPERATOR_DIVIDE for native conversion.
 */
namespace HAPI
{
	public class DivideExpression : CompositeExpression
	{
		#region Constructors
		public DivideExpression (Expression nominator, Expression denominator) : base (new ExpressionList (nominator, denominator))
		{
		}

		internal DivideExpression (ExpressionList hcs_list) : base (hcs_list)
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_DIVIDE;
		}
		#endregion
	}
}
