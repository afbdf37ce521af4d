/*
 * Composite expression tagged H_OPERATOR_FLOOR. It is built either from an argument list or from
 * one argument wrapped in a new ExpressionList, and the base class holds the operands.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("e408147e-d60c-d93a-5dc8-8cc4449cdac9"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class FloorExpression : CompositeExpression {
    internal FloorExpression(ExpressionList arguments) : base(arguments) {}
    internal FloorExpression(Expression argument) : base(new ExpressionList(argument)) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_FLOOR;
      return result;
    }
  }
}
