/*
 * Ceiling node with a single operand, reported as H_OPERATOR_CEIL so that CompositeExpression can
 * build the native composite expression.
 */
namespace HAPI
{
	public class CeilExpression : CompositeExpression
	{
		#region Constructors
		internal CeilExpression (ExpressionList hcs_list) : base (hcs_list)
		{
		}

		public CeilExpression (Expression argument) : base (new ExpressionList (argument))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_CEIL;
		}
		#endregion
	}
}
