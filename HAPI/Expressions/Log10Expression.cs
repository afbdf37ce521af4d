/*
 * Base-10 logarithm of a single operand, built from one argument or a natively decoded operand
 * list.
 */
namespace HAPI
{
    public class Log10Expression : CompositeExpression
    {
        internal Log10Expression(ExpressionList hcs_list) : base(hcs_list) { }

        public Log10Expression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_LOG10; }
    }
}
