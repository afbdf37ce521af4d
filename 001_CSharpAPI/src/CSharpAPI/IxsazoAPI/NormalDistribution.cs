using ixsazo_net;



namespace HAPI
{
    // NormalDistribution member functions:

    //! This class implements a normal distribution expression.
    public class NormalDistribution
         : CompositeExpression
    {

        //! Constructor for a normal distribution based on two expressions.
        public NormalDistribution(Expression mean, Expression variance)
             : base(new ExpressionList(mean, variance))
        { }

        // Constructor:
        internal NormalDistribution(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors share this operator. The public one lists the mean first and the
            // variance second.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_NORMAL;
            return retVal;
        }

    }

}
