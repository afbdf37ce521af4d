/*
 * Composite expression for the floor operator; the single-argument constructor wraps its argument
 * in a one-element list so the base always receives a list.
 */
using HVBA;
using HVAIL;
using System.Runtime.InteropServices;

namespace HAPI
{
    [GuidAttribute("d299b3ca-827d-e077-37db-1387a12447e0")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class FloorExpression : CompositeExpression
    {
        internal FloorExpression(ExpressionList args)
            : base(args)
        {
        }

        internal FloorExpression(Expression argument)
            : base(new ExpressionList(argument))
        {
        }

        /// <summary>
        /// Fixed tag for this class, independent of the argument list's contents.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator Result = Expression.Operator.H_OPERATOR_FLOOR;
            return Result;
        }


    }

}
