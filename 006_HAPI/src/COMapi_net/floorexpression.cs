namespace HAPI
{
  using System;

/**
 * Expression with the floor function as its top node.
 * <P><B>Class hierarchy:</B><br>
 *   Object &rarr; Haxx &rarr; Expression &rarr; CompositeExpression &rarr; FloorExpression </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("853b2fb5-5a82-8ca5-d684-79f3e2b18ba1")]
  public class FloorExpression : CompositeExpression
  { /** Internal. Class constructor.  Creates the object but does not create a Ixsazo expression.
    * @param arguments is the argument expressions.
    **/
      internal FloorExpression(ExpressionList arguments)
        : base(arguments)
    {
    }

    /** Class constructor.
      * @param argument is the argument expression.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
      internal FloorExpression(Expression argument)
        : base(new ExpressionList(argument))
    {
    }

    /* Description copied from class: CompositeExpression
     *
     */
    public override Expression.Operator GetOperator()
    {
      // Fixed per type. Both constructors report H_OPERATOR_FLOOR regardless of list contents, and
      // the single argument is expected at position 0.
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_FLOOR;
      return result;
    }
  }
}
