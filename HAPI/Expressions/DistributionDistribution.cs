/*
 * Node for H_OPERATOR_DISTRIBUTION over any number of operands, stored as a new ExpressionList
 * built from the caller's list.
 */
namespace HAPI
{
	public class DistributionDistribution : CompositeExpression
	{
		#region Constructors
		public DistributionDistribution (ExpressionList arguments) : base (new ExpressionList (arguments))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator()
		{
			return Operator.H_OPERATOR_DISTRIBUTION;
		}
		#endregion
	}
}
