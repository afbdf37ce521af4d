/*
 * Product of two operands in order; the internal constructor receives the operand list decoded by
 * Expression.hcs_ToManaged from native code.
 */
namespace HAPI {
public class MultiplyExpression : CompositeExpression {


	public MultiplyExpression( Expression argument1, Expression argument2 ) : base( new ExpressionList ( argument1, argument2 ) ) {}

	internal MultiplyExpression( ExpressionList hcs_list ) : base( hcs_list ) {}

	
	public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_MULTIPLY; }
}
}
