/*
 * Hyperbolic sine of one operand, built from an argument or a natively decoded list.
 */
namespace HAPI
{
    public class SinhExpression : CompositeExpression
    {
        internal SinhExpression(ExpressionList hcs_list) : base(hcs_list) { }

        public SinhExpression(Expression argument) : base(new ExpressionList(argument)) { }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_SINH; }
    }
}
