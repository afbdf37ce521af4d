namespace HAPI
{
  using System;

/**
 * Expression with the exponential function as its top node.
 * <P><B>Class hierarchy:</B><br>
 *   Object &rarr; Haxx &rarr; Expression &rarr; CompositeExpression &rarr; ExpExpression </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("219a7ac8-f71b-535b-e3c1-0729aa526126")]
  public class ExpExpression : CompositeExpression
  { /** Internal. Class constructor. Creates the object but does not create a Ixsazo expression.
    * @param arguments is the argument expressions.
    **/
      internal ExpExpression(ExpressionList arguments)
        : base(arguments)
    {
    }

    /** Class constructor.
      * @param argument is the argument expression.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
      internal ExpExpression(Expression argument)
        : base(new ExpressionList(argument))
    {
    }

    /* Description copied from class: CompositeExpression
     *
     */
    public override Expression.Operator GetOperator()
    {
      // The operator is fixed by the type. Both constructors report H_OPERATOR_EXP whatever the
      // argument list holds, so the argument count is the only thing that tells forms apart.
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_EXP;
      return result;
    }
  }
}
