namespace HAPI
{
  using System;

/**
 * Expression with the base-10 logarithm function as its top node.
 * <P><B>Class hierarchy:</B><br>
 *   Object &rarr; Haxx &rarr; Expression &rarr; CompositeExpression &rarr; Log10Expression </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("bfee9677-fc26-996b-05b6-e525dec4ffc7")]
  public class Log10Expression : CompositeExpression
  {
      /** Internal. Class constructor. Creates the object but does not create a Ixsazo expression.
      * @param arguments is the argument expressions.
      **/
      internal Log10Expression(ExpressionList arguments)
        : base(arguments)
    {
    }

    /** Class constructor.
      * @param argument is the argument expression.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
      internal Log10Expression(Expression argument)
        : base(new ExpressionList(argument))
    {
    }

    /* Description copied from class: CompositeExpression
     *
     */
    public override Expression.Operator GetOperator()
    {
      // Fixed per type. Both constructors report H_OPERATOR_LOG10, and the single argument is
      // expected at list position 0.
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_LOG10;
      return result;
    }
  }
}
