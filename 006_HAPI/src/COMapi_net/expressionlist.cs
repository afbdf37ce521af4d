/*
 * Keeps an ordered list of Expression objects that COM clients reach through IExpressionList, its
 * default COM interface. The internal constructors build argument lists of one to four expressions
 * for the composite expression classes. The explicit interface members forward to the inherited
 * List methods, so both the .NET and the COM views work on the same elements.
 */
namespace HAPI
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using IExpressionList = HVBA.IExpressionList;

/**
 * List of HAPI expressions.
 * <P><B>Class hierarchy:</B><br>
 *   <TT>ArrayList</TT> &rarr; ExpressionList </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.Guid("c8f60ffd-73e8-e4a2-c2df-37bff697b196")]
  [System.Runtime.InteropServices.ComDefaultInterface(typeof(IExpressionList))]
  public class ExpressionList : List<Expression>, IExpressionList
  {
    /** Class constructor.
      */
    public ExpressionList() : base()
    {
    }

      /** Internal. Copy constructor.
        * @param that A expression list object.
        **/
    internal ExpressionList(ExpressionList that) : base()
    {
      // AddRange copies the element references in order, so both lists share the same Expression
      // objects and later edits to one list's order or size do not affect the other.
      AddRange(that);
    }

      /// <summary>
      /// The fixed-arity constructors add their arguments in parameter order, so index 0 holds the
      /// first argument; for example, (shape, scale) becomes [shape, scale].
      /// </summary>
      internal ExpressionList(Expression e1) : base()
      {
        Add(e1);
      }

      internal ExpressionList(Expression e1, Expression e2) : base()
      {
        Add(e1);
        Add(e2);
      }

      internal ExpressionList(Expression e1, Expression e2, Expression e3) : base()
      {
        Add(e1);
        Add(e2);
        Add(e3);
      }

      internal ExpressionList(Expression e1, Expression e2, Expression e3, Expression e4) : base()
      {
        Add(e1);
        Add(e2);
        Add(e3);
        Add(e4);
      }

      /// <summary>
      /// The new modifier hides List's generic enumerator. Casting the struct enumerator to
      /// IEnumerator boxes it, so elements come back typed as object.
      /// </summary>
      public new System.Collections.IEnumerator GetEnumerator()
      {
        IEnumerator result = (IEnumerator) base.GetEnumerator();
        return result;
      }

    /* Description copied from interface: HVBA.IExpressionList
     *
     */
    Expression IExpressionList.this[int index]
    {
      get
        {
          // Reads through the List indexer, so an index outside 0 to Count-1 throws
          // ArgumentOutOfRangeException.
          Expression result = (Expression) this[index];
          return result;
        }

      set
      {
        this[index] = value;
      }
    }

    /* Description copied from interface: HVBA.IExpressionList
     *
     */
    int IExpressionList.IndexOf(Expression item, int index)
    {
      // Searches from index to the end of the list and returns -1 when the item is not found.
      int result = IndexOf(item, index);
      return result;
    }

    /* Description copied from interface: HVBA.IExpressionList
     *
     */
    int IExpressionList.IndexOf(Expression item, int index, int count)
    {
      int result = IndexOf(item, index, count);
      return result;
    }

    /* Description copied from interface: HVBA.IExpressionList
     *
     */
    void IExpressionList.Reverse()
    {
      // Reverses the list in place.
      Reverse();
    }
  }
}
