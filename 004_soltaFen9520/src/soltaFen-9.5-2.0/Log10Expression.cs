/*
 * Composite expression for the base-10 logarithm operator; the single-argument constructor wraps
 * its argument in a one-element list for the base.
 */
using HVAIL;
using HVBA;
using System.Runtime.InteropServices;

namespace HAPI
{
    [GuidAttribute("a548f2ab-fb90-4861-8061-4337f340e053")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Log10Expression : CompositeExpression
    {
        internal Log10Expression(ExpressionList args)
            : base(args)
        {
        }

        internal Log10Expression(Expression argument)
            : base(new ExpressionList(argument))
        {
        }

        /// <summary>
        /// Fixed tag for this class, independent of the argument.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_LOG10;
            return Result;
        }
    }
}
