/*
 * Tangent of one operand, built from an argument or a natively decoded operand list.
 */
namespace HAPI
{
    public class TanExpression : CompositeExpression
    {
        internal TanExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public TanExpression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_TAN; }
    }
}
