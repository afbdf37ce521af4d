/*
 * Composite expression tagged H_OPERATOR_GAMMA. Besides a ready list, it accepts a shape and a
 * scale, optionally followed by a location, and stores them in that order in the ExpressionList
 * passed to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("ffbc4ac8-2db5-58d1-1edb-46707842e66a"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class GammaDistribution : CompositeExpression {
    internal GammaDistribution(ExpressionList arguments) : base(arguments) {}
    internal GammaDistribution(Expression shape, Expression scale) : base(new ExpressionList(shape, scale)) {}
    internal GammaDistribution(Expression shape, Expression scale, Expression location) : base(new ExpressionList(shape, scale, location)) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_GAMMA;
      return result;
    }
  }
}
