/*
 * Composite expression for H_OPERATOR_DISTRIBUTION. Its constructor gives the base class a new
 * ExpressionList built from arguments, not arguments itself.
 */
using System;
using System.Runtime.InteropServices;


namespace HAPI
{
[ClassInterface (ClassInterfaceType. AutoDual)]
[Guid ("79883b24-ff39-be46-9ae6-67f801565366")]
public class DistributionDistribution : CompositeExpression
{
  internal DistributionDistribution (ExpressionList arguments) : base (new ExpressionList (arguments))
  {
  }
    
  public override Expression.Operator
  GetOperator ()
  {
    return Expression.Operator.H_OPERATOR_DISTRIBUTION;
  }
}

} // namespace
