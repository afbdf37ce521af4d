using ixsazo_net;



namespace HAPI
{
    // MultiplyExpression member functions:

    //! This class implements a \*-expression.
    public class MultiplyExpression
         : CompositeExpression
    {

        //! Constructor for a \*-expression based on two expressions.
        public MultiplyExpression(Expression argument1, Expression argument2)
             : base(new ExpressionList(argument1, argument2))
        { }

        // Constructor:
        internal MultiplyExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors map to this operator. The public one always takes exactly two
            // factors, and the internal one accepts a prepared list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_MULTIPLY;
            return retVal;
        }

    }

}
