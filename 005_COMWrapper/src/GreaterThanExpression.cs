/*
 * Composite expression tagged H_OPERATOR_GREATER_THAN, with operands given as a list or as two
 * expressions. When given separately, argument1 is placed before argument2 in the ExpressionList.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("86fbf169-41b1-6207-bdf1-c5058908bd72"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class GreaterThanExpression : CompositeExpression {
    internal GreaterThanExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)){}
    internal GreaterThanExpression(ExpressionList arguments) : base(arguments) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_GREATER_THAN;
      return result;
    }
  }
}
