/*
 * Binomial distribution node with operands n and then p, reported as H_OPERATOR_BINOMIAL for
 * native conversion.
 */
namespace HAPI
{
	public class BinomialDistribution : CompositeExpression
	{
		#region Constructors
		internal BinomialDistribution (ExpressionList hcs_list) : base (hcs_list)
		{
		}

		public BinomialDistribution (Expression n, Expression p) : base (new ExpressionList (n, p))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_BINOMIAL;
		}
		#endregion
	}
}
