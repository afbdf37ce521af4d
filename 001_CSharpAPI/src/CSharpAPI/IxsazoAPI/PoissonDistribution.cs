using ixsazo_net;



namespace HAPI
{
    // PoissonDistribution member functions:

    //! This class implements a Poisson-expression.
    public class PoissonDistribution :
        CompositeExpression
    {

        //! Constructor for a Possion-expression based on expressions.
        public PoissonDistribution(ExpressionList arguments)
             : base(new ExpressionList(arguments))
        { }


        //! Constructor for a Poisson-expression based on one expression.
        public PoissonDistribution(Expression lambda) :
            base(new ExpressionList(lambda))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both forms use this one operator: a single lambda argument, or an ExpressionList
            // supplied by the caller.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_POISSON;
            return retVal;
        }

    }

}
