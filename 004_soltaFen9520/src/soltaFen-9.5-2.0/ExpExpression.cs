/*
 * Composite expression that applies the exponential operator to its arguments; the single-argument
 * constructor wraps one expression in a new one-element list before passing it to the base.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("271e1ec5-abc2-152a-23b7-14afda02b3af")]
    public class ExpExpression : CompositeExpression
    {
        internal ExpExpression(ExpressionList args)
            : base(args)
        {
        }

        internal ExpExpression(Expression argument)
            : base(new ExpressionList(argument))
        {
        }

        /// <summary>
        /// The tag is fixed by the class and does not depend on how many arguments were supplied.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_EXP;
            return Result;
        }


    }

}
