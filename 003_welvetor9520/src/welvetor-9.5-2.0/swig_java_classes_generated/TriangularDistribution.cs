/*
 * TriangularDistribution reports H_OPERATOR_TRIANGULAR; the public constructor passes min, mode
 * and max, in that order, as a three-item ExpressionList to CompositeExpression.
 */
namespace HAPI {
public class TriangularDistribution : CompositeExpression {
    public TriangularDistribution(Expression min, Expression mode, Expression max) : base(new ExpressionList(min, mode, max)) {
    }

    internal TriangularDistribution(ExpressionList list) : base(list) {
    }

    public override Expression.Operator GetOperator() {
      Expression.Operator ret = Expression.Operator.H_OPERATOR_TRIANGULAR;
      return ret;
    }
}

}
