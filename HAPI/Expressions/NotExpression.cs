/*
 * Logical not of one operand, built from an argument or a natively decoded operand list.
 */
namespace HAPI
{
    public class NotExpression : CompositeExpression
    {
        internal NotExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public NotExpression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_NOT; }
    }
}
