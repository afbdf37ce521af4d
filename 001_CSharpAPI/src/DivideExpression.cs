/*
 * Composite expression for division: the public constructor builds a two-element list, nominator
 * first and denominator second, while the internal one passes a prepared list through.
 */
using HAPI;

namespace HAPI {
    public class DivideExpression : CompositeExpression
    {
      public DivideExpression (Expression nominator, Expression denominator)
        : base(new ExpressionList(nominator, denominator))
      {
      }
      internal DivideExpression (ExpressionList arguments)
        : base(arguments) 
      {
      }
      public override Expression.Operator GetOperator() 
      {
        return Operator.H_OPERATOR_DIVIDE;
      }
    } // End class DivideExpression
} // End namespace HAPI
