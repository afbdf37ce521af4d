/*
 * Cosine node with a single operand, reported as H_OPERATOR_COS so that CompositeExpression can
 * build the native composite expression.
 */
namespace HAPI
{
	public class CosExpression : CompositeExpression
	{
		#region Constructors
		internal CosExpression (ExpressionList hcs_list) : base (hcs_list)
		{
		}

		public CosExpression (Expression argument) : base (new ExpressionList (argument))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_COS;
		}
		#endregion
	}
}
