using ixsazo_net;



namespace HAPI
{
    // NegateExpression member functions:

    //! This class implements a negate-expression.
    public class NegateExpression
         : CompositeExpression
    {

        //! Constructor for a negate-expression based on an expression.
        public NegateExpression(Expression argument)
             : base(new ExpressionList(argument))
        { }

        // Constructor:
        internal NegateExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors map to this operator. The public one builds a one-element argument
            // list from its single argument.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_NEGATE;
            return retVal;
        }

    }

}
