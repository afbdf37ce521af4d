/*
 * Remainder of the first operand divided by the second, so operand order matters; decoded native
 * lists arrive through the internal constructor.
 */
namespace HAPI
{
    public class ModExpression : CompositeExpression
    {
        internal ModExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public ModExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_MOD; }
    }
}
