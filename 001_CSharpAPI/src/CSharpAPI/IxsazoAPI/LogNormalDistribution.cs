using ixsazo_net;



namespace HAPI
{
    // LogNormalDistribution member functions:

    //! This class implements a lognormal-expression.
    public class LogNormalDistribution
         : CompositeExpression
    {

        // Constructor:
        internal LogNormalDistribution(ExpressionList localExpressionList)
              : base(localExpressionList) { }

        //! Constructor for a lognormal-expression based on two expressions.
        public LogNormalDistribution(Expression mean, Expression variance)
             : base(new ExpressionList(mean, variance))
        { }


        //! Constructor for a lognormal-expression based on three expressions.
        public LogNormalDistribution(Expression mean, Expression variance, Expression location)
             : base(new ExpressionList(mean, variance, location))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // All three constructors share this operator. The optional location argument only
            // lengthens the list from two arguments to three, after mean and variance.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_LOGNORMAL;
            return retVal;
        }

    }

}
