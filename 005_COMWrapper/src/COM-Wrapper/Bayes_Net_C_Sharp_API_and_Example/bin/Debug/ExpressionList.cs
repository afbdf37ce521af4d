/*
 * Growable list of Expression objects that also serves as the HVBA.IExpressionList COM interface.
 * The internal constructors either copy another list or build a list of one to four expressions in
 * argument order. The CompositeExpression subclasses in this document use these constructors to
 * pack their operands. Each explicit interface member forwards straight to List<Expression>, so
 * COM and .NET callers see the same contents.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace HAPI {
  [Guid("01af07d2-e7cf-5ab3-a059-a12cd93da98c"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(HVBA.IExpressionList))]
  public class ExpressionList : System.Collections.Generic.List<Expression>, HVBA.IExpressionList {
    public ExpressionList() {
    }
    internal ExpressionList(ExpressionList items) {
      this.AddRange(items);
    }
    internal ExpressionList(Expression e1) {
      this.Add(e1);
    }
    internal ExpressionList(Expression e1, Expression e2) {
      this.Add(e1);
      this.Add(e2);
    }
    internal ExpressionList(Expression e1, Expression e2, Expression e3) {
      this.Add(e1);
      this.Add(e2);
      this.Add(e3);
    }
    internal ExpressionList(Expression e1, Expression e2, Expression e3, Expression e4) {
      this.Add(e1);
      this.Add(e2);
      this.Add(e3);
      this.Add(e4);
    }
    /// <summary>
    /// Hides the generic enumerator behind a non-generic one for the COM-visible class. A C#
    /// foreach over an ExpressionList binds to this method and yields items typed as object.
    /// </summary>
    public new System.Collections.IEnumerator GetEnumerator() {
      System.Collections.IEnumerator result = base.GetEnumerator();
      return result;
    }
    Expression HVBA.IExpressionList.this[int index] {
      get {
        Expression result = base[index];
        return result;
      }
      set {
        base[index] = value;
      }
    }
    int HVBA.IExpressionList.IndexOf(Expression item, int index) {
      int result = base.IndexOf(item, index);
      return result;
    }
    int HVBA.IExpressionList.IndexOf(Expression item, int index, int count) {
      int result = base.IndexOf(item, index, count);
      return result;
    }
    void HVBA.IExpressionList.Reverse() {
      base.Reverse();
    }
  }
}
