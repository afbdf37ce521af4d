using ixsazo_net;



namespace HAPI
{
    // SqrtExpression member functions:

    //! This class implements a square root-expression.
    public class SqrtExpression
         : CompositeExpression
    {

        //! Constructor for a square root-expression.
        // N.B. made package friendly.
        internal SqrtExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }
        //! Constructor for a square root-expression based on one expression.
        public SqrtExpression(Expression argument)
             : base(new ExpressionList(argument))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // This is the same for every instance. The internal constructor takes a prepared list,
            // and the public one wraps its single argument in a one-element list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_SQRT;
            return retVal;
        }

    }

}
