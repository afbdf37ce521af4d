/*
 * Division node of an expression tree: the two-argument constructor puts nominator first and
 * denominator second in the argument list, and GetOperator reports H_OPERATOR_DIVIDE.
 */
using System;
using System.Runtime.InteropServices;


namespace HAPI
{
[ClassInterface (ClassInterfaceType. AutoDual)]
[Guid ("b002a4ce-751c-e53d-e2b4-8e60799c6988")]
public class DivideExpression : CompositeExpression
{
  internal DivideExpression (Expression nominator, Expression denominator) : base (new ExpressionList (nominator, denominator))
  {
  }
  
  internal DivideExpression (ExpressionList args) : base (args)
  {
  }
  
  public override Expression.Operator
  GetOperator ()
  {
    return Expression.Operator.H_OPERATOR_DIVIDE;
  }
}


} // namespace
