/*
 * Beta distribution node reported as H_OPERATOR_BETA; its operands are alpha and beta, optionally
 * followed by a and b.
 */
namespace HAPI
{
	public class BetaDistribution : CompositeExpression
	{
		#region Constructors
		internal BetaDistribution (ExpressionList hcs_list)
			:
			base (hcs_list)
		{
		}

		public BetaDistribution (Expression alpha, Expression beta, Expression a, Expression b) : base (new ExpressionList (alpha, beta, a, b))
		{
		}

		/// <summary>
		/// The two-operand form leaves out a and b entirely, so the native side receives only two
		/// operands.
		/// </summary>
		public BetaDistribution (Expression alpha, Expression beta) : base (new ExpressionList (alpha, beta))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_BETA;
		}
		#endregion
	}
}
