/*
 * Composite expression for the geometric distribution operator, taking either a prepared argument
 * list or a single parameter p that becomes a one-element list.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;


namespace HAPI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("0718f177-c4dd-cd26-1593-a4765b9e7412")]
    public class GeometricDistribution : CompositeExpression
    {
        internal GeometricDistribution(ExpressionList args)
            : base(args)
        {
        }

        internal GeometricDistribution(Expression p)
            : base(new ExpressionList(p))
        {
        }


        /// <summary>
        /// Returns the geometric operator tag regardless of the arguments held.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_GEOMETRIC;
            return Result;
        }


    }

}
