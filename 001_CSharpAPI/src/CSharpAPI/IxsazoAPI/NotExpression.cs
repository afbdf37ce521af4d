using ixsazo_net;

namespace HAPI
{
    // NotExpression member functions:

    //! This class implements a not-expression.
    public class NotExpression :
        CompositeExpression
    {

        // Constructor:
        internal NotExpression(ExpressionList localExpressionList) : base(localExpressionList)
        {
        }

        //! Constructor for a not-expression (i.e. logical negation) based on one expression.
        public NotExpression(Expression argument) : base(new ExpressionList(argument))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors map to this operator. The public one wraps its single argument in
            // a one-element list.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_NOT;
            return retVal;
        }

    }

}
