/*
 * Composite expression tagged H_OPERATOR_GEOMETRIC. It is built from an argument list or from the
 * single expression p wrapped in a new ExpressionList that the base class holds.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("3f485a89-73fe-1300-c118-716d25499b9e"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class GeometricDistribution : CompositeExpression {
    internal GeometricDistribution(ExpressionList arguments) : base(arguments) {}
    internal GeometricDistribution(Expression p) : base(new ExpressionList(p)) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_GEOMETRIC;
      return result;
    }
  }
}
