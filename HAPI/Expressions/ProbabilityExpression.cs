/*
 * Probability operator applied to one expression operand; the internal constructor takes the list
 * decoded from native code.
 */
namespace HAPI
{
    public class ProbabilityExpression : CompositeExpression
    {
        public ProbabilityExpression(Expression expression) : base(new ExpressionList(expression)) { }

        internal ProbabilityExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_PROBABILITY; }
    }
}
