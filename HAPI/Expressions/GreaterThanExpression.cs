/*
 * Greater-than comparison of two operands in order; the internal constructor receives the operand
 * list decoded by Expression.hcs_ToManaged.
 */
namespace HAPI {
public class GreaterThanExpression : CompositeExpression {


	public GreaterThanExpression( Expression argument1, Expression argument2 ) : base( new ExpressionList ( argument1, argument2 ) ) {}
	
	internal GreaterThanExpression( ExpressionList hcs_list ) : base( hcs_list ) {}


	
	public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_GREATER_THAN; }
}
}
