/*
 * Composite expression tagged H_OPERATOR_LESS_THAN, with operands given as a list or as two
 * expressions. When given separately, argument1 is placed before argument2 in the ExpressionList.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("2ba9a25e-af1a-f8ef-f093-79f1e05bfcc6"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class LessThanExpression : CompositeExpression {
    internal LessThanExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)){}
    internal LessThanExpression(ExpressionList arguments) : base(arguments) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_LESS_THAN;
      return result;
    }
  }
}
