using ixsazo_net;



namespace HAPI
{
    // PowerExpression member functions:

    //! This class implements a ^-expression.
    public class PowerExpression
         : CompositeExpression
    {

        //! Constructor for a ^-expression based on an base expression and an exponent expression.
        public PowerExpression(Expression b, Expression exponent)
             : base(new ExpressionList(b, exponent))
        { }

        //@package
        internal PowerExpression(ExpressionList localExpressionList)
             : base(localExpressionList)
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Argument order matters here. The base comes first and the exponent second, so
            // swapping them changes the result.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_POWER;
            return retVal;
        }

    }

}
