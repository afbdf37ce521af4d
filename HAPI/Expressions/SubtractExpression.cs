/*
 * Subtracts the second operand from the first, so operand order matters; native decoding builds it
 * through the internal list constructor.
 */
namespace HAPI
{
    public class SubtractExpression : CompositeExpression
    {
        public SubtractExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)) { }

        internal SubtractExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_SUBTRACT; }
    }
}
