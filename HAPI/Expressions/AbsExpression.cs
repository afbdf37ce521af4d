/*
 * Absolute-value node with a single operand, reported as H_OPERATOR_ABS so that
 * CompositeExpression can build the native composite expression.
 */
namespace HAPI
{
	public class AbsExpression : CompositeExpression
	{
		#region Constructors
		internal AbsExpression (ExpressionList hcs_list) : base (hcs_list)
		{
		}

		public AbsExpression (Expression argument) : base (new ExpressionList (argument))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_ABS;
		}
		#endregion
	}
}
