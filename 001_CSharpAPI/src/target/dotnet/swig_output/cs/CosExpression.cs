/*
 * A cosine expression, built from one argument or from an argument list, that reports the COS
 * operator.
 */
namespace HAPI {
public class CosExpression : CompositeExpression {
  internal CosExpression(ExpressionList arguments) : base(arguments) {
  }
  
  public CosExpression(Expression argument) : base(new ExpressionList(argument)) {
  }

  public override Operator GetOperator() {
    return Operator.H_OPERATOR_COS;
  }
}
}
