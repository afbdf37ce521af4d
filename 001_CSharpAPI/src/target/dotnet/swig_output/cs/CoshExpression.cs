/*
 * A hyperbolic cosine expression, built from one argument or from an argument list, that reports
 * the COSH operator.
 */
namespace HAPI {
public class CoshExpression : CompositeExpression {
  internal CoshExpression(ExpressionList arguments) : base(arguments) {
  }
  
  public CoshExpression(Expression argument) : base(new ExpressionList(argument)) {
  }

  public override Operator GetOperator() {
    return Operator.H_OPERATOR_COSH;
  }
}
}
