/*
 * Greater-than-or-equals comparison of two ordered operands; the internal constructor passes the
 * list decoded by Expression.hcs_ToManaged straight to the base class.
 */
namespace HAPI
{
    public class GreaterThanOrEqualsExpression : CompositeExpression
    {
        public GreaterThanOrEqualsExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)) { }

        internal GreaterThanOrEqualsExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_GREATER_THAN_OR_EQUALS; }
    }
}
