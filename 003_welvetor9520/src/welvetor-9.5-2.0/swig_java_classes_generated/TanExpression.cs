/*
 * TanExpression reports H_OPERATOR_TAN; its public constructor wraps the single argument in a
 * one-item ExpressionList for CompositeExpression.
 */
namespace HAPI {
public class TanExpression : CompositeExpression {
    internal TanExpression(ExpressionList list) : base(list) {
    }

    public TanExpression(Expression argument) : base(new ExpressionList(argument)) {
    }

    public override Expression.Operator GetOperator() {
        Expression.Operator ret = Expression.Operator.H_OPERATOR_TAN;
        return ret;
    }
}

}
