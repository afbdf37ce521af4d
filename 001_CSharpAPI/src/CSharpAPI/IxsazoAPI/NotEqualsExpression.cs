using ixsazo_net;



namespace HAPI
{
    // NotEqualsExpression member functions:

    //! This class implements a !=-expression.
    public class NotEqualsExpression
         : CompositeExpression
    {

        //! Constructor for a !=-expression based on two expressions.
        public NotEqualsExpression(Expression argument1, Expression argument2)
             : base(new ExpressionList(argument1, argument2))
        { }

        // Constructor:
        internal NotEqualsExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors map to this operator. Unlike the ordering comparisons, swapping
            // the two arguments does not change the result.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_NOT_EQUALS;
            return retVal;
        }

    }

}
