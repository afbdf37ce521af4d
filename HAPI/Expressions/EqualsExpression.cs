/*
 * Equality test between two operands, reported as H_OPERATOR_EQUALS; the internal constructor
 * accepts an operand list that is already built.
 */
namespace HAPI
{
	public class EqualsExpression : CompositeExpression
	{
		#region Constructors
		public EqualsExpression (Expression argument1, Expression argument2) : base (new ExpressionList (argument1, argument2))
		{
		}

		internal EqualsExpression (ExpressionList hcs_list) : base (hcs_list)
		{
		}
		#endregion


		#region Properties
		#endregion


		#region Access methods
		public override Operator GetOperator ()
		{
			return Operator.H_OPERATOR_EQUALS;
		}
		#endregion
	}
}
