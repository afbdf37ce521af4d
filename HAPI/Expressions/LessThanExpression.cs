/*
 * Less-than comparison whose two operands keep their order; the internal list constructor serves
 * Expression.hcs_ToManaged when decoding native expressions.
 */
namespace HAPI {
public class LessThanExpression : CompositeExpression {


	public LessThanExpression( Expression argument1, Expression argument2 ) : base( new ExpressionList ( argument1, argument2 ) ) {}
	
	internal LessThanExpression( ExpressionList hcs_list ) : base( hcs_list ) {}


	public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_LESS_THAN; }
}
}
