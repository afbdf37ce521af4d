/*
 * Composite expression tagged H_OPERATOR_IF. When built from three expressions, it keeps the
 * conditional first, then the first and second branches, in the ExpressionList given to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("31792f02-df4f-5477-d7f7-0184b8ac3e32"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class IfExpression : CompositeExpression {
    internal IfExpression(ExpressionList arguments) : base(arguments) {}
    internal IfExpression(Expression conditional, Expression first, Expression second) : base(new ExpressionList(conditional, first, second)) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_IF;
      return result;
    }
  }
}
