/*
 * Cosine node of an expression tree: both constructors hand an ExpressionList to
 * CompositeExpression, and GetOperator reports H_OPERATOR_COS.
 */
using System;
using System.Runtime.InteropServices;


namespace HAPI
{
[ClassInterface (ClassInterfaceType. AutoDual)]
[Guid ("ed6b1530-9610-ab6f-e353-46c6011d343e")]
public class CosExpression : CompositeExpression
{
  internal CosExpression (ExpressionList args) : base (args)
  {
  }
  
  internal CosExpression (Expression argument) : base (new ExpressionList (argument))
  {
  }
  
  public override Expression.Operator
  GetOperator ()
  {
    return Expression.Operator.H_OPERATOR_COS;
  }
}


} // namespace
