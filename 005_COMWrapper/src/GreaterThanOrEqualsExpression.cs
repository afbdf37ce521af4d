/*
 * Composite expression tagged H_OPERATOR_GREATER_THAN_OR_EQUALS, with operands given as a list or
 * as two expressions. When given separately, argument1 is placed ahead of argument2 in the
 * ExpressionList.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("8d2044eb-1ebe-495d-593c-fff67ff2566b"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class GreaterThanOrEqualsExpression : CompositeExpression {
    internal GreaterThanOrEqualsExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)){}
    internal GreaterThanOrEqualsExpression(ExpressionList arguments) : base(arguments) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_GREATER_THAN_OR_EQUALS;
      return result;
    }
  }
}
