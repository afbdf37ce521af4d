/*
 * Addition node with two operands; GetOperator returns H_OPERATOR_ADD, which CompositeExpression
 * passes to the native builder.
 */
namespace HAPI
{
	public class AddExpression : CompositeExpression
	{
		#region Constructors
		public AddExpression (Expression argument1, Expression argument2) : base (new ExpressionList (argument1, argument2))
		{
		}

		internal AddExpression (ExpressionList hcs_list)
			:
			base (hcs_list)
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_ADD;
		}
		#endregion
	}
}
