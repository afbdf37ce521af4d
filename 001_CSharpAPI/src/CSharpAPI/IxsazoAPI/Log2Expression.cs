using ixsazo_net;



namespace HAPI
{
    // Log2Expression member functions:

    //! This class implements a Log2-expression.
    public class Log2Expression :
        CompositeExpression
    {

        //! Constructor for a Log2-expression.
        // N.B. made package friendly.
        internal Log2Expression(ExpressionList localExpressionList)
             : base(localExpressionList) { }

        //! Constructor for a Log2-expression based on one expression.
        public Log2Expression(Expression argument)
             : base(new ExpressionList(argument))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // This is the same for every instance. The internal constructor takes a prepared list,
            // and the public one wraps its single argument in a one-element list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_LOG2;
            return retVal;
        }

    }

}
