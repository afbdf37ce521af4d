using ixsazo_net;



namespace HAPI
{
    //! This class implements a \<-expression.
    public class LessThanExpression
         : CompositeExpression
    {

        //! Constructor for a \<-expression based on two expressions.
        public LessThanExpression(Expression argument1, Expression argument2)
             : base(new ExpressionList(argument1, argument2))
        { }

        // Constructor:
        internal LessThanExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }

        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors share this operator. argument1 is the left operand and argument2
            // the right, so swapping them reverses the comparison.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_LESS_THAN;
            return retVal;
        }

    }

}
