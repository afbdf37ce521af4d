using ixsazo_net;



namespace HAPI
{
    // NoisyOrDistribution member functions:

    //! This class implements a noisy-or distribution expression.
    public class NoisyOrDistribution : CompositeExpression
    {

        //! Constructor for a noisy-OR distribution based on expressions.
        public NoisyOrDistribution(ExpressionList arguments)
             : base(new ExpressionList(arguments))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // The arguments come as one ExpressionList, so the number of operands is set by the
            // caller.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_NOISYOR;
            return retVal;
        }

    }

}
