/*
 * Composite expression for the distribution operator; the constructor hands the base class a new
 * ExpressionList built from the given arguments.
 */
using HAPI;

namespace HAPI {
    public class DistributionDistribution : CompositeExpression
    {
      public DistributionDistribution (ExpressionList arguments) 
        : base(new ExpressionList(arguments)) 
      {
      }
      public override Expression.Operator GetOperator() 
      {
        return Operator.H_OPERATOR_DISTRIBUTION;
      }
    } // End class DistributionDistribution
} // End namespace HAPI
