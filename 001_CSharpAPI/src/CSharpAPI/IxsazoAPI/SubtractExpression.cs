using ixsazo_net;



namespace HAPI
{
    // SubtractExpression member functions:

    //! This class implements a subtraction expression (e.g. <em>e<sub>1</sub> - e<sub>2</sub></em>).
    public class SubtractExpression
         : CompositeExpression
    {

        //! Constructor for a -expression based on two expressions.
        public SubtractExpression(Expression argument1, Expression argument2)
             : base(new ExpressionList(argument1, argument2))
        { }

        // Constructor:
        internal SubtractExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // The first argument is the minuend and the second the subtrahend. Swapping them
            // negates the result, for example 5 - 3 against 3 - 5.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_SUBTRACT;
            return retVal;
        }

    }

}
