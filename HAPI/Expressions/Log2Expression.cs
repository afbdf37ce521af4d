/*
 * Base-2 logarithm of one operand, built from an argument or a natively decoded operand list.
 */
namespace HAPI
{
    public class Log2Expression : CompositeExpression
    {
        internal Log2Expression(ExpressionList hcs_list) : base(hcs_list) { }

        public Log2Expression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_LOG2; }
    }
}
