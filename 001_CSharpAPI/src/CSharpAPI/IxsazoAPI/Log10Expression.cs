using ixsazo_net;



namespace HAPI
{
    // Log10Expression member functions:

    //! This class implements a Log10-expression.
    public class Log10Expression :
        CompositeExpression
    {

        //! Constructor for a Log10-expression.
        // N.B. made package friendly.
        internal Log10Expression(ExpressionList localExpressionList)
             : base(localExpressionList) { }

        //! Constructor for a Log10-expression based on one expression.
        public Log10Expression(Expression argument)
             : base(new ExpressionList(argument))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // This is the same for every instance. The internal constructor takes a prepared list,
            // and the public one wraps its single argument in a one-element list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_LOG10;
            return retVal;
        }

    }

}
