/*
 * Hyperbolic tangent of one operand, built from an argument or a natively decoded list.
 */
namespace HAPI
{
    public class TanhExpression : CompositeExpression
    {
        internal TanhExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public TanhExpression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_TANH; }
    }
}
