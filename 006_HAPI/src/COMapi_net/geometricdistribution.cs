namespace HAPI
{
  using System;

/**
 * Expression with the geometric distribution on its top node.
 * <P><B>Class hierarchy:</B><br>
 *   Object &rarr; Haxx &rarr; Expression &rarr; CompositeExpression
 *   &rarr; GeometricDistribution </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("1cab6260-d90e-2ce5-6bd8-a45cf00f8075")]
  public class GeometricDistribution : CompositeExpression
  {
      /** Internal. Class constructor. Creates the object but does not create a Ixsazo expression.
      * @param arguments is the argument expressions.
      **/
      internal GeometricDistribution(ExpressionList arguments)
        : base(arguments)
    {
    }

    /** Class constructor. The geometric distribution counts trials before success, not including it.
      * The distribution function is then
      * F(x) = 1-(1-p)<SUP>x+1</SUP> for integer x; otherwise F(x) = 0.
      * @param p is the probability of success for each trial.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
    internal GeometricDistribution(Expression p)
        : base(new ExpressionList(p))
    {
    }

    /* Description copied from class: CompositeExpression
     *
     */
    public override Expression.Operator GetOperator()
    {
      // Per the constructor's distribution function F(x) = 1-(1-p)^(x+1): with p = 0.5, F(0) = 0.5
      // and F(2) = 1 - 0.125 = 0.875.
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_GEOMETRIC;
      return result;
    }
  }
}
