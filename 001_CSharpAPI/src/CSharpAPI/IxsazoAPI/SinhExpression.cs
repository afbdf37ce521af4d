using ixsazo_net;



namespace HAPI
{
    // SinhExpression member functions:

    //! This class implements an hyberbolic sine-expression.
    public class SinhExpression
         : CompositeExpression
    {

        //! Constructor for an hyberbolic sin-expression.
        // N.B. made package friendly.
        internal SinhExpression(ExpressionList localExpressionList)
             : base(localExpressionList) { }

        //! Constructor for an hyberbolic sin-expression based on an expression.
        public SinhExpression(Expression argument)
             : base(new ExpressionList(argument))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // This is the same for every instance. The internal constructor takes a prepared list,
            // and the public one wraps its single argument in a one-element list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_SINH;
            return retVal;
        }

    }

}
