/*
 * Square root of one operand, built from an argument or a natively decoded operand list.
 */
namespace HAPI
{
    public class SqrtExpression : CompositeExpression
    {
        internal SqrtExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public SqrtExpression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_SQRT; }
    }
}
