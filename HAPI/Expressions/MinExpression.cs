/*
 * Minimum of any number of operands; the given list is copied into a new one.
 */
namespace HAPI
{
    public class MinExpression : CompositeExpression
    {
        public MinExpression(ExpressionList arguments) : base(new ExpressionList(arguments)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_MIN; }
    }
}
