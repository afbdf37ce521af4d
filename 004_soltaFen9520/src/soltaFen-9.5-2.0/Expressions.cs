/*
 * Defines the equality node of the expression tree: a composite expression over two arguments
 * whose operator is always H_OPERATOR_EQUALS.
 */
using System.Runtime.InteropServices;

namespace HAPI
{
    /** Expression of form (argument1 == argument2). */
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("18630197-c17b-95f0-af75-38d4fd313831")]
    public class EqualsExpression : CompositeExpression {
        /** Constructor.

        @param argument1
        First argument.
        @param argument2
        Second argument.
        */
        internal EqualsExpression(Expression argument1, Expression argument2)
            : base(new ExpressionList(argument1, argument2)) { }

        /// <summary>
        /// Takes an already built argument list and hands it to CompositeExpression, without
        /// checking its length here.
        /// </summary>
        internal EqualsExpression(ExpressionList arguments) : base(arguments) { }

        public override Operator GetOperator()
        {
            Operator result = Operator.H_OPERATOR_EQUALS;
            return result;
        }
    }
}
