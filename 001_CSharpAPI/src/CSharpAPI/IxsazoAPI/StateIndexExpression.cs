using ixsazo_net;



namespace HAPI
{
    // StateIndexExpression member functions:

    //! This class implements a state-index-expression.
    public class StateIndexExpression
         : CompositeExpression
    {

        //! Constructor for a state-index-expression based on a discrete node.
        public StateIndexExpression(DiscreteNode node)
             : base(new ExpressionList(new NodeExpression(node)))
        { }

        // Constructor:
        internal StateIndexExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // The public constructor accepts only a DiscreteNode and wraps it in a NodeExpression.
            // That wrapper rejects a null node.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_STATE_INDEX;
            return retVal;
        }
    }

}
