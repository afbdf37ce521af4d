namespace HAPI
{
  using System;

/**
 * Expression with the gamma distribution on its top node.
 * <P><B>Class hierarchy:</B><br>
 *   Object &rarr; Haxx &rarr; Expression &rarr; CompositeExpression
 *   &rarr; GammaDistribution </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("77b95967-d327-b147-f483-888581e61c24")]
  public class GammaDistribution : CompositeExpression
  {
    /** Internal. Class constructor. Creates the object but does not create a Ixsazo expression.
      * @param arguments is the argument expressions.
      **/
      internal GammaDistribution(ExpressionList arguments)
        : base(arguments)
    {
    }

    /** Class constructor.
      * @param shape is the shape parameter.
      * @param scale is the scale parameter.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
      internal GammaDistribution(Expression shape, Expression scale)
        : base(new ExpressionList(shape, scale))
    {
    }

    /** Class constructor.
      * @param shape is the shape parameter.
      * @param scale is the scale parameter.
      * @param location is the location parameter.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
      internal GammaDistribution(Expression shape, Expression scale, Expression location)
        : base(new ExpressionList(shape, scale, location))
    {
    }

    /* Description copied from class: CompositeExpression
     *
     */
    public override Expression.Operator GetOperator()
    {
      // Shared by the two- and three-argument forms. List order is shape, scale, then location.
      // The forms differ only in how many entries the list holds, so that order must not change.
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_GAMMA;
      return result;
    }
  }
}
