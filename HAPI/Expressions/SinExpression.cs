/*
 * Sine of one operand, built from an argument or a natively decoded operand list.
 */
namespace HAPI
{
    public class SinExpression : CompositeExpression
    {
        internal SinExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public SinExpression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_SIN; }
    }
}
