/*
 * Composite expression tagged H_OPERATOR_LOG10. It is built from an argument list or from one
 * argument wrapped in a new ExpressionList, and the base class holds the operands.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("24a45cd7-e12d-3df5-94d3-325504cb4347"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class Log10Expression : CompositeExpression {
    internal Log10Expression(ExpressionList arguments) : base(arguments) {}
    internal Log10Expression(Expression argument) : base(new ExpressionList(argument)) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_LOG10;
      return result;
    }
  }
}
