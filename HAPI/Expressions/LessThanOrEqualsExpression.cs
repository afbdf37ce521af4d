/*
 * Less-than-or-equals comparison of two ordered operands; the internal constructor takes the
 * operand list decoded from a native expression.
 */
namespace HAPI
{
    public class LessThanOrEqualsExpression : CompositeExpression
    {
        public LessThanOrEqualsExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)) { }

        internal LessThanOrEqualsExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_LESS_THAN_OR_EQUALS; }
    }
}
