/*
 * Composite expression tagged H_OPERATOR_EXP. It is built from an argument list or from one
 * argument wrapped in a new ExpressionList, and the base class holds the operands.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("9da68bcd-df31-a399-5baf-ac92b0836a7b"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class ExpExpression : CompositeExpression {
    internal ExpExpression(ExpressionList arguments) : base(arguments) {}
    internal ExpExpression(Expression argument) : base(new ExpressionList(argument)) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_EXP;
      return result;
    }
  }
}
