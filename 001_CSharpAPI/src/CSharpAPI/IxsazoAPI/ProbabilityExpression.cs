using ixsazo_net;



namespace HAPI
{
    // ProbabilityExpression member functions:

    //! This class implements a probability-expression.
    public class ProbabilityExpression
         : CompositeExpression
    {

        //! Constructor for a probability-expression based on an expression.
        public ProbabilityExpression(Expression expression)
             : base(new ExpressionList(expression))
        { }

        // Constructor:
        internal ProbabilityExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors map to this operator. The public one wraps its single expression
            // in a one-element argument list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_PROBABILITY;
            return retVal;
        }

    }

}
