using ixsazo_net;



namespace HAPI
{
    // MinExpression member functions:

    //! This class implements a min-expression.
    public class MinExpression
         : CompositeExpression
    {

        // Constructor:

        //! Constructor for a min-expression.
        public MinExpression(ExpressionList arguments)
             : base(new ExpressionList(arguments))
        { }


        // Member functions:

        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // The arguments come as one ExpressionList, so the number of operands is set by the
            // caller.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_MIN;
            return retVal;
        }

    }

}
