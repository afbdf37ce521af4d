using ixsazo_net;



namespace HAPI
{
    // ModExpression member functions:

    //! This class implements a mod-expression.
    public class ModExpression
         : CompositeExpression
    {

        // Constructor:
        internal ModExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }

        //! Constructor for a mod-expression based on two expressions.
        public ModExpression(Expression argument1, Expression argument2)
             : base(new ExpressionList(argument1, argument2))
        { }


        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors map to this operator. The public one puts the dividend first and
            // the divisor second.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_MOD;
            return retVal;
        }

    }

}
