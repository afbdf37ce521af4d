/*
 * Logical or over any number of operands, held in a copy of the given list.
 */
namespace HAPI
{
    public class OrExpression : CompositeExpression
    {
        public OrExpression(ExpressionList arguments) : base(new ExpressionList(arguments)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_OR; }
    }
}
