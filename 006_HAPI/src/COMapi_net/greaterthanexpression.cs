namespace HAPI
{
  using System;

/**
 * Expression with the "greater than" operator as its top node.
 * <P><B>Class hierarchy:</B><br>
 *   Object &rarr; Haxx &rarr; Expression &rarr; CompositeExpression 
 *   &rarr; GreaterThanExpression </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("7e8518d7-a3ad-9bb2-59d3-9d205da1a116")]
  public class GreaterThanExpression : CompositeExpression
  { /** Class constructor.
    * @param argument1 is the first argument expression.
    * @param argument2 is the second argument expression.
    * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
    * match that expected for the operation.
    */
      internal GreaterThanExpression(Expression argument1, Expression argument2)
        : base(new ExpressionList(argument1, argument2))
    {
    }

      /** Internal. Class constructor. Creates the object but does not create a Ixsazo expression.
        * @param arguments is the argument expressions.
        **/
      internal GreaterThanExpression(ExpressionList arguments)
        : base(arguments)
    {
    }

    /* Description copied from class: CompositeExpression
     *
     */
    public override Expression.Operator GetOperator()
    {
      // Order matters. argument1 is tested against argument2 in list position order, so swapping
      // the constructor parameters turns this into a less-than test.
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_GREATER_THAN;
      return result;
    }
  }
}
