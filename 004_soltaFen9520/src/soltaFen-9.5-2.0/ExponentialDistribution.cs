/*
 * Composite expression for the exponential distribution operator. Constructors take a ready
 * argument list, a scale alone, or a scale followed by a location. The order in which they are
 * placed in the list is the argument order the base receives.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("27cb404b-2a95-c0cc-c205-956fd662dba2")]
    public class ExponentialDistribution : CompositeExpression
    {
        internal ExponentialDistribution(ExpressionList args)
            : base(args)
        {
        }

        internal ExponentialDistribution(Expression scale)
            : base(new ExpressionList(scale))
        {
        }

        /// <summary>
        /// Scale is stored at index 0 and location at index 1.
        /// </summary>
        internal ExponentialDistribution(Expression scale, Expression location)
            : base(new ExpressionList(scale, location))
        {
        }

        /// <summary>
        /// Constant operator tag, the same whichever constructor built the object.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_EXPONENTIAL;
            return Result;
        }


    }

}
