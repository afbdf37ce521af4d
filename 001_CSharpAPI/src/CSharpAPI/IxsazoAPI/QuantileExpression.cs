using ixsazo_net;



namespace HAPI
{
    // QuantileExpression member functions:

    //! This class implements a quantile-expression.
    public class QuantileExpression
         : CompositeExpression
    {

        //! Constructor for a quantile-expression.
        public QuantileExpression(Node node, Expression probability)
             : base(new ExpressionList(new NodeExpression(node), probability))
        { }

        // Constructor:
        internal QuantileExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // The public constructor wraps the node in a NodeExpression placed before the
            // probability. A null node is therefore rejected by NodeExpression.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_QUANTILE;
            return retVal;
        }
    }

}
