/*
 * Gamma distribution with shape and scale operands and an optional third location operand; the
 * internal constructor takes a list decoded from native code.
 */
namespace HAPI {
public class GammaDistribution : CompositeExpression {


	internal GammaDistribution( ExpressionList hcs_list ) : base( hcs_list ) {}


	public GammaDistribution( Expression shape, Expression scale ) : base( new ExpressionList( shape, scale ) ) {}

	public GammaDistribution( Expression shape, Expression scale, Expression location ) : base( new ExpressionList(shape, scale, location) ) { }

	
	public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_GAMMA; }
}
}
