/*
 * VarianceExpression reports H_OPERATOR_VARIANCE; a Node argument is first wrapped in a
 * NodeExpression, then in a one-item ExpressionList.
 */
namespace HAPI {
public class VarianceExpression : CompositeExpression {
    public VarianceExpression(Node node) : base(new ExpressionList(new NodeExpression(node))) {
    }

    internal VarianceExpression(ExpressionList list) : base(list) {
    }

    public override Expression.Operator GetOperator() {
        Expression.Operator ret = Expression.Operator.H_OPERATOR_VARIANCE;
        return ret;
    }
}

}
