namespace HAPI
{
  using System;

/**
              * Expression with the exponential distribution on its top node.
              * 
              * <P><B>Class hierarchy:</B><br>
              *   Object &rarr; Haxx &rarr; Expression &rarr; CompositeExpression
              *   &rarr; ExponentialDistribution </P>
              **/
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("63fdc68b-b009-48dc-a8f3-d21123eac836")]
    public class ExponentialDistribution : CompositeExpression
  { /** Internal. Class constructor. Creates the object but does not create a Ixsazo expression.
      * @param arguments is the argument expressions.
      **/
      internal ExponentialDistribution(ExpressionList arguments)
        : base(arguments)
    {
    }

    /** Class constructor.
      * @param scale is the scale parameter of the distribution.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
      internal ExponentialDistribution(Expression scale)
        : base(new ExpressionList(scale))
    {
    }

    /** Class constructor.
      * @param scale is the scale parameter of the distribution.
      * @param location is the location parameter of the distribution.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
      internal ExponentialDistribution(Expression scale, Expression location)
        : base(new ExpressionList(scale, location))
    {
    }

    /* Description copied from class: CompositeExpression
     *
     */
    public override Expression.Operator GetOperator()
    {
      // One operator covers both the scale-only and the scale-and-location forms. They differ only
      // in how many entries the argument list holds, so scale must stay first. Inserting location
      // ahead of it would shift every parameter.
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_EXPONENTIAL;
      return result;
    }
  }
}
