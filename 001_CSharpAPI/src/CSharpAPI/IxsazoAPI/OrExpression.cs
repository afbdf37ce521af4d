/*
 * A composite expression over any number of arguments, tagged with the OR operator.
 */
using ixsazo_net;



namespace HAPI
{
    // OrExpression member functions:

    //! This class implements an or-expression.
    public class OrExpression
          : CompositeExpression
    {
        /// <summary>
        /// The arguments are passed on in a new ExpressionList built from the caller's list.
        /// </summary>
        public OrExpression(ExpressionList arguments)
             : base(new ExpressionList(arguments))
        { }


        public override Expression.Operator GetOperator()
        {
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_OR;
            return retVal;
        }

    }

}
