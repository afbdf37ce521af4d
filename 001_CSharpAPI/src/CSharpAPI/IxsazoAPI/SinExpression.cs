using ixsazo_net;



namespace HAPI
{
    // SinExpression member functions:

    //! This class implements a sine-expression.
    public class SinExpression :
        CompositeExpression
    {

        //! Constructor for a sin-expression.
        // N.B. made package friendly.
        internal SinExpression(ExpressionList localExpressionList)
             : base(localExpressionList) { }

        //! Constructor for a sin-expression based on one expression.
        public SinExpression(Expression argument)
             : base(new ExpressionList(argument))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // This is the same for every instance. The internal constructor takes a prepared list,
            // and the public one wraps its single argument in a one-element list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_SIN;
            return retVal;
        }

    }

}
