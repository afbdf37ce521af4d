/*
 * Normal distribution with mean and variance operands, or an operand list decoded from native
 * code.
 */
namespace HAPI {
public class NormalDistribution : CompositeExpression {


	public NormalDistribution( Expression mean, Expression variance ) : base( new ExpressionList ( mean, variance ) ) {}
	
	internal NormalDistribution( ExpressionList hcs_list ) : base( hcs_list ) {}


	public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_NORMAL; }
}
}
