/*
 * TanhExpression reports H_OPERATOR_TANH; the public constructor wraps its one argument in an
 * ExpressionList, while the internal one takes a ready list.
 */
namespace HAPI {
public class TanhExpression : CompositeExpression {
    internal TanhExpression(ExpressionList list) : base(list) {
    }

    public TanhExpression(Expression argument) : base(new ExpressionList(argument)) {
    }

    public override Expression.Operator GetOperator() {
        Expression.Operator ret = Expression.Operator.H_OPERATOR_TANH;
        return ret;
    }
}

}
