using ixsazo_net;



namespace HAPI
{
    // LessThanOrEqualsExpression member functions:

    //! This class implements a \<=-expression.
    public class LessThanOrEqualsExpression
         : CompositeExpression
    {

        // Constructors:

        //! Constructor for a \<=-expression based on two expressions.
        public LessThanOrEqualsExpression(Expression argument1, Expression argument2)
             : base(new ExpressionList(argument1, argument2))
        { }

        // Constructor:
        internal LessThanOrEqualsExpression(ExpressionList localExpressionList)
              : base(localExpressionList) { }


        // Member functions:

        //! Returns the operator of the expression.
        public override Expression.Operator GetOperator()
        {
            // Both constructors share this operator. argument1 is the left operand and argument2
            // the right, so swapping them turns the test into a greater-than-or-equals.
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_LESS_THAN_OR_EQUALS;
            return retVal;
        }

    }

}
