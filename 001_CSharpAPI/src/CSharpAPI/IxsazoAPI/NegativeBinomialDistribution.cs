using ixsazo_net;



namespace HAPI
{
    // NegativeBinomialDistribution member functions:

    //! This class implements a negative binomial-expression.
    public class NegativeBinomialDistribution
         : CompositeExpression
    {

        // Constructor:
        internal NegativeBinomialDistribution(ExpressionList localExpressionList)
              : base(localExpressionList) { }

        //! Constructor for a negative binomial-expression based on two expressions.
        public NegativeBinomialDistribution(Expression r, Expression p)
             : base(new ExpressionList(r, p))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors return this operator. The public one lists r first and p second,
            // so the two are told apart by position.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_NEGATIVEBINOMIAL;
            return retVal;
        }

    }

}
