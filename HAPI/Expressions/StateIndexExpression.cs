/*
 * State index operator on one discrete node, which the public constructor wraps in a
 * NodeExpression as the only operand.
 */
namespace HAPI
{
    public class StateIndexExpression : CompositeExpression
    {
        public StateIndexExpression(DiscreteNode node) : base(new ExpressionList(new NodeExpression(node))) { }

        internal StateIndexExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_STATE_INDEX; }
    }
}
