/*
 * Triangular distribution with operands min, mode and max in that order; the internal constructor
 * takes a natively decoded operand list.
 */
namespace HAPI
{
    public class TriangularDistribution : CompositeExpression
    {
        public TriangularDistribution(Expression min, Expression mode, Expression max) : base(new ExpressionList(min, mode, max)) { }

        internal TriangularDistribution(ExpressionList hcs_list) : base(hcs_list) { }


        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_TRIANGULAR; }
    }
}
