/*
 * LogNormal distribution taking mean and variance, with an optional third location operand; the
 * internal constructor takes the list Expression.hcs_ToManaged decodes from native code.
 */
namespace HAPI {
public class LogNormalDistribution : CompositeExpression {

	
	internal LogNormalDistribution( ExpressionList hcs_list ) : base( hcs_list ) {}

	public LogNormalDistribution( Expression mean, Expression variance ) : base( new ExpressionList ( mean, variance ) ) {} 

	public LogNormalDistribution(Expression mean, Expression variance, Expression location) : base ( new ExpressionList( mean, variance, location ) ) { }

	public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_LOGNORMAL; }
}
}
