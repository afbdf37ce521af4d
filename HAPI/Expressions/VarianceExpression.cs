/*
 * Variance operator on a node, which the public constructor wraps in a NodeExpression as the
 * single operand.
 */
namespace HAPI
{
    public class VarianceExpression : CompositeExpression
    {
        public VarianceExpression(Node node) : base(new ExpressionList(new NodeExpression(node))) { }

        internal VarianceExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_VARIANCE; }
    }
}
