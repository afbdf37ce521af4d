/*
 * Negation of a single operand, built from one argument or an operand list decoded from native
 * code.
 */
namespace HAPI
{
    public class NegateExpression : CompositeExpression
    {
        public NegateExpression(Expression argument) : base(new ExpressionList(argument)) { }

        internal NegateExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_NEGATE; }
    }
}
