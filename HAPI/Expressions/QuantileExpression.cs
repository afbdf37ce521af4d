/*
 * Quantile operator whose first operand is the node, wrapped in a NodeExpression, and whose second
 * is the probability.
 */
namespace HAPI
{
    public class QuantileExpression : CompositeExpression
    {
        public QuantileExpression(Node node, Expression probability) : base(new ExpressionList(new NodeExpression(node), probability)) { }

        internal QuantileExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_QUANTILE; }
    }
}
