using ixsazo_net;



namespace HAPI
{
    // LogExpression member functions:

    //! This class implements a Log-expression.
    public class LogExpression :
        CompositeExpression
    {

        //! Constructor for a Log-expression.
        // N.B. made package friendly.
        internal LogExpression(ExpressionList localExpressionList)
             : base(localExpressionList) { }

        //! Constructor for a Log-expression based on one expression.
        public LogExpression(Expression argument)
             : base(new ExpressionList(argument))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // This is the same for every instance. The internal constructor takes a prepared list,
            // and the public one wraps its single argument in a one-element list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_LOG;
            return retVal;
        }

    }

}
