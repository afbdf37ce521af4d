/*
 * UniformDistribution reports H_OPERATOR_UNIFORM; its public constructor packs a and b, in that
 * order, into a two-item ExpressionList.
 */
namespace HAPI {
public class UniformDistribution : CompositeExpression {

    internal UniformDistribution(ExpressionList list) : base(list) {
    }
    
    public UniformDistribution(Expression a, Expression b) : base(new ExpressionList(a, b)) {
    }

    public override Expression.Operator GetOperator() {
        Expression.Operator ret = Expression.Operator.H_OPERATOR_UNIFORM;
        return ret;
    }
}

}
