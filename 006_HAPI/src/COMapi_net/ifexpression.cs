namespace HAPI
{
  using System;

/**
 * Expression with the "if-then-else" operator as its top node.
 * <P><B>Class hierarchy:</B><br>
 *   Object &rarr; Haxx &rarr; Expression &rarr; CompositeExpression &rarr; IfExpression </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("96a84781-a142-c469-0fa9-91b0e751179b")]
  public class IfExpression : CompositeExpression
  { 
      /** Internal. Class constructor. Creates the object but does not create a Ixsazo expression.
      * @param arguments is the argument expressions.
      **/
      internal IfExpression(ExpressionList arguments)
        : base(arguments)
    {
    }

    /** Class constructor.
      * @param conditional is the conditional expression.
      * @param first is the first expression.
      * @param second is the second expression.
      * @exception ExceptionUsage If any argument is <TT>null</TT>, or the dimension of any expression does for some other reason not
      * match that expected for the operation.
      */
    internal IfExpression(Expression conditional, Expression first, Expression second)
        : base(new ExpressionList(conditional, first, second))
    {
    }

    /* Description copied from class: CompositeExpression
     *
     */
    public override Expression.Operator GetOperator()
    {
      // List order is conditional, first, second. The three-argument constructor keeps that order,
      // so which branch is which rests entirely on position.
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_IF;
      return result;
    }
  }
}
