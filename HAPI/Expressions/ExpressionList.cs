/*
 * A List of Expression that also implements HVBA.IExpressionList. The interface members are
 * explicit and forward to the List methods, so they are reachable only through an interface
 * reference. Constructors taking one to four expressions build the operand lists for subclasses'
 * public constructors.
 */
using System.Collections.Generic;

namespace HAPI
{
    public class ExpressionList : List<Expression>, HVBA.IExpressionList
    {
        public ExpressionList()
        {
        }
        /// <summary>
        /// Copies the element references into a new list; the public list constructors of Min, Max,
        /// Or, NoisyOr and Poisson use this, so later edits to the caller's list don't reach them.
        /// </summary>
        internal ExpressionList(ExpressionList hcs_list)
        {
            this.AddRange(hcs_list);
        }

        internal ExpressionList(Expression e1)
        {
            this.Add(e1);
        }

        internal ExpressionList(Expression e1, Expression e2)
        {
            this.Add(e1);
            this.Add(e2);
        }

        internal ExpressionList(Expression e1, Expression e2, Expression e3)
        {
            this.Add(e1);
            this.Add(e2);
            this.Add(e3);
        }

        internal ExpressionList(Expression e1, Expression e2, Expression e3, Expression e4)
        {
            this.Add(e1);
            this.Add(e2);
            this.Add(e3);
            this.Add(e4);
        }

        /// <summary>
        /// Explicit implementations forward to the List members of the same name.
        /// </summary>
        Expression HVBA.IExpressionList.this[int index] { get { return this[index]; } set { this[index] = value; } }
        int HVBA.IExpressionList.IndexOf(Expression e, int first) { return IndexOf(e, first); }
        int HVBA.IExpressionList.IndexOf(Expression e, int first, int count) { return IndexOf(e, first, count); }
        void HVBA.IExpressionList.Reverse() { Reverse(); }
        System.Collections.IEnumerator HVBA.IExpressionList.GetEnumerator() { return GetEnumerator(); }
    }
}
