/*
 * Exponential distribution node with a scale operand and an optional location, reported as
 * H_OPERATOR_EXPONENTIAL.
 */
namespace HAPI
{
	public class ExponentialDistribution : CompositeExpression
	{
		#region Constructors
		internal ExponentialDistribution (ExpressionList hcs_list)
			:
			base (hcs_list)
		{
		}

		public ExponentialDistribution (Expression scale) : base (new ExpressionList (scale))
		{
		}

		/// <summary>
		/// The location is appended after the scale, so the operands are ordered scale, then
		/// location.
		/// </summary>
		public ExponentialDistribution (Expression scale, Expression location) : base (new ExpressionList (scale, location))
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_EXPONENTIAL;
		}
		#endregion
	}
}
