/*
 * Composite expression for the gamma distribution operator. Its arguments are either a given list,
 * or shape and scale optionally followed by location, stored in that order.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("b2d0bf55-efa7-d0be-16eb-dd85195ee8ef")]
    public class GammaDistribution : CompositeExpression
    {
        internal GammaDistribution(ExpressionList args)
            : base(args)
        {
        }

        /// <summary>
        /// Without location the list holds exactly two entries: shape at index 0 and scale at index
        /// 1.
        /// </summary>
        internal GammaDistribution(Expression shape, Expression scale)
            : base(new ExpressionList(shape, scale))
        {
        }

        internal GammaDistribution(Expression shape, Expression scale, Expression location)
            : base(new ExpressionList(shape, scale, location))
        {
        }

        /// <summary>
        /// Always reports the gamma tag, whichever constructor was used.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_GAMMA;
            return Result;
        }


    }

}
