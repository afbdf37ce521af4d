using ixsazo_net;



namespace HAPI
{
    // MaxExpression member functions:

    //! This class implements a max-expression.
    public class MaxExpression
         : CompositeExpression
    {

        // Constructor:

        //! Constructor for a max-expression.
        public MaxExpression(ExpressionList arguments)
             : base(new ExpressionList(arguments))
        { }


        // Member functions:

        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // The arguments come as one ExpressionList, so the number of operands is set by the
            // caller.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_MAX;
            return retVal;
        }

    }

}
