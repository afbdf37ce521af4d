/*
 * Not-equals comparison of two operands in order; the internal constructor takes the list decoded
 * by Expression.hcs_ToManaged from native code.
 */
namespace HAPI
{
    public class NotEqualsExpression : CompositeExpression
    {
        public NotEqualsExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)) { }

        internal NotEqualsExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_NOT_EQUALS; }
    }
}
