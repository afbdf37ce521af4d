/*
 * Composite expression for the equality operator; the public constructor puts the two operands
 * into a new list, and the internal one passes a prepared list through.
 */
using HAPI;

namespace HAPI {
    public class EqualsExpression : CompositeExpression
    {
      public EqualsExpression (Expression argument1, Expression argument2) 
        : base(new ExpressionList(argument1, argument2))
      {
      }
      internal EqualsExpression (ExpressionList arguments)
        : base(arguments) 
      {
      }
      public override Expression.Operator GetOperator() 
      {
        return Operator.H_OPERATOR_EQUALS;
      }
    } // End class EqualsExpression
} // End namespace HAPI
