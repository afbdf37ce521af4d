/*
 * Composite expression tagged H_OPERATOR_EXPONENTIAL. It is built from a list, from a scale alone,
 * or from a scale then a location; the two-argument form keeps that order in the ExpressionList it
 * gives the base.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("fb3dd907-ee39-f0d0-9a1f-01586248f5b7"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class ExponentialDistribution : CompositeExpression {
    internal ExponentialDistribution(ExpressionList arguments) : base(arguments) {}
    internal ExponentialDistribution(Expression scale) : base(new ExpressionList(scale)) {}
    internal ExponentialDistribution(Expression scale, Expression location) : base(new ExpressionList(scale, location)) {}
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_EXPONENTIAL;
      return result;
    }
  }
}
