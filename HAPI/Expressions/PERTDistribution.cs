/*
 * PERT distribution with operands min, mode and max and an optional fourth shape operand; the
 * internal constructor takes operand lists decoded from native code.
 */
namespace HAPI {
public class PERTDistribution : CompositeExpression
{
	internal PERTDistribution( ExpressionList hcs_list ) : base( hcs_list ) {}

	public PERTDistribution( Expression min, Expression mode, Expression max, Expression shape ) : base( new ExpressionList ( min, mode, max, shape ) ) {}

	public PERTDistribution(Expression min, Expression mode, Expression max ) : base( new ExpressionList(min, mode, max) ) { }


	public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_PERT; }


}
}
