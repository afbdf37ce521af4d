/*
 * Composite expression tagged H_OPERATOR_LESS_THAN_OR_EQUALS, with operands given as a list or as
 * two expressions. When given separately, argument1 is placed before argument2 in the list.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("3b26e185-0ff3-9220-c480-eaa0bf54f305"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class LessThanOrEqualsExpression : CompositeExpression {
    internal LessThanOrEqualsExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)){}
    internal LessThanOrEqualsExpression(ExpressionList arguments) : base(arguments) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_LESS_THAN_OR_EQUALS;
      return result;
    }
  }
}
