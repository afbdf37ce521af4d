/*
 * Hyperbolic cosine node of an expression tree: both constructors hand an ExpressionList to
 * CompositeExpression, and GetOperator reports H_OPERATOR_COSH.
 */
using System;
using System.Runtime.InteropServices;


namespace HAPI
{
[ClassInterface (ClassInterfaceType. AutoDual)]
[Guid ("63b788dc-4ca1-1f91-3275-d67a0c2e16a9")]
public class CoshExpression : CompositeExpression
{
  internal CoshExpression (ExpressionList args) : base (args)
  {
  }
  
  internal CoshExpression (Expression argument) : base (new ExpressionList (argument))
  {
  }
  
  public override Expression.Operator
  GetOperator ()
  {
    return Expression.Operator.H_OPERATOR_COSH;
  }
}


} // namespace
