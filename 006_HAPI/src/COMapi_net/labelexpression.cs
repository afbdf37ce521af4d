namespace HAPI
{
  using System;

/** Expression representing a variable label. In a node potential, a series of labels are used to
  * specify the variable and parent variables of the node potential.
  * <P><B>Class hierarchy:</B><br>
  *   Object &rarr; Haxx &rarr; Expression &rarr; ConstantExpression &rarr; LabelExpression</P>
  * @see ConstantExpression
  **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("95191af7-05af-0495-acdc-b60626ecb745")]
  public class LabelExpression : ConstantExpression
  {
      internal string value;
      
      /** Class constructor.
       * @param label is the variable label.
       * @exception ExceptionUsage The argument is <TT>null</TT>.
       **/
      internal LabelExpression(string label)
    {
      // The cast to object selects the object overload of ThrowArgumentIsNull rather than the bool
      // overload used elsewhere.
      ExceptionIxsazo.ThrowArgumentIsNull((object) label);
      // Kept so that hhh15235 can build the native expression later from this label.
      value = label;
    }

      /** Get label. 
       * @return the label.
       **/
      public string GetLabel()
      { 
        string result;
        result = value;
        return result;
      }

    /* Description copied from class: Expression
     *
     */
    public override Expression.Operator GetOperator()
    {
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_LABEL;
      return result;
    }

      /** Internal. Makes a new Ixsazo expression and returns it.
        * This method will be called only once.
        * @return a Ixsazo expression.
        * @exception ExceptionIxsazo For internal errors.
        **/
      internal override unsafe void* hhh15235()
        {
          void* result;
          void* expression;

          // Built solely from the stored label. Per the documented contract this runs once per
          // expression, and the result is not cached here.
          expression = hhh9526.hhh11629.hhh11996(value);
          ExceptionIxsazo.ThrowIfNull(expression);
          result = expression;
          return result;
        }
  }
}
