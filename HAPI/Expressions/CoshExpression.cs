/*
 * Hyperbolic cosine node with one operand, reported as H_OPERATOR_COSH so that CompositeExpression
 * can build the native composite expression.
 */
namespace HAPI
{
	public class CoshExpression : CompositeExpression
	{
		#region Constructors
		internal CoshExpression (ExpressionList hcs_list) : base (hcs_list)
		{
		}

		public CoshExpression (Expression argument) : base (new ExpressionList (argument))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_COSH;
		}
		#endregion
	}
}
