/*
 * Exponential-function node with a single operand, reported as H_OPERATOR_EXP so that
 * CompositeExpression can build the native composite expression.
 */
namespace HAPI
{
	public class ExpExpression : CompositeExpression
	{
		#region Constructors
		internal ExpExpression (ExpressionList hcs_list) : base (hcs_list)
		{
		}

		public ExpExpression (Expression argument) : base (new ExpressionList (argument))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_EXP;
		}
		#endregion
	}
}
