/*
 * Aggregate node whose operands are frequency and then severity, reported as H_OPERATOR_AGGREGATE
 * for native conversion.
 */
namespace HAPI
{
	public class AggregateExpression : CompositeExpression
	{
		#region Constructors
		public AggregateExpression (Expression frequency, Expression severity) : base (new ExpressionList (frequency, severity))
		{
		}

		/// <summary>
		/// The internal constructor stores whatever operand list it is given.
		/// </summary>
		internal AggregateExpression (ExpressionList hcs_list) : base (hcs_list)
		{
		}
		#endregion


		#region Properties
		#endregion

		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_AGGREGATE;
		}
		#endregion
	}
}
