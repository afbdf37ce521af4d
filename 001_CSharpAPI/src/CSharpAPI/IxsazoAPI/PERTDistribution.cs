using ixsazo_net;



namespace HAPI
{
    // PERTDistribution member functions:

    //! This class implements a PERT distribution expression.
    public class PERTDistribution
         : CompositeExpression
    {

        /// <summary>
        /// Takes an argument list that is already built, with three or four entries.
        /// </summary>
        internal PERTDistribution(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Constructor for a PERT distribution based on four expressions.
        public PERTDistribution(Expression min, Expression mode, Expression max, Expression shape)
             : base(new ExpressionList(min, mode, max, shape))
        { }


        //! Constructor for a PERT distribution based on three expressions.
        public PERTDistribution(Expression min, Expression mode, Expression max)
             : base(new ExpressionList(min, mode, max))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both public constructors share this operator. The four-argument form adds shape
            // after min, mode and max.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_PERT;
            return retVal;
        }

    }

}
