/*
 * Raises the first operand, the base b, to the second, the exponent; native decoding uses the
 * internal list constructor.
 */
namespace HAPI
{
    public class PowerExpression : CompositeExpression
    {
        public PowerExpression(Expression b, Expression exponent) : base(new ExpressionList(b, exponent)) { }

        internal PowerExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_POWER; }
    }
}
