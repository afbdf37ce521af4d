/*
 * Generic list of expressions that is also exposed to COM through IExpressionList. Internal
 * constructors build it from an existing list or from one to four expressions, added in parameter
 * order. The explicit interface members forward to the inherited List methods, so COM and .NET
 * callers see the same contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using HVBA;

namespace HAPI
{
    /// <summary>
    /// List of ixsazo expressions
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7e51e644-2c61-1a26-939b-880c5de5ef15")]
    [ComDefaultInterface(typeof(IExpressionList))]
    public class ExpressionList:List<Expression>,IExpressionList
    {
        public ExpressionList()
            : base()
        {}
        /// <summary>
        /// Copies the elements of args into a new list, so later adds or removals on either list do
        /// not affect the other, though the expression objects themselves are shared; a null args
        /// makes AddRange throw ArgumentNullException.
        /// </summary>
        internal ExpressionList(ExpressionList args)
            : base()
        {
            this.AddRange(args);
        }
        internal ExpressionList(Expression e1)
            : base()
        {
            Add(e1);
        }

        internal ExpressionList(Expression e1, Expression e2)
            : base()
        {
            Add(e1);
            Add(e2);
        }

        internal ExpressionList(Expression e1, Expression e2, Expression e3)
            : base()
        {
            Add(e1);
            Add(e2);
            Add(e3);
        }
        internal ExpressionList(Expression e1, Expression e2, Expression e3, Expression e4)
            : base()
        {
            Add(e1);
            Add(e2);
            Add(e3);
            Add(e4);
        }

        /// <summary>
        /// Hides the generic enumerator with a non-generic one, so foreach over a variable typed
        /// ExpressionList yields object and casts each element to the loop variable's type.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }

        /// <summary>
        /// Indexer for COM callers; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException, as List does.
        /// </summary>
        Expression IExpressionList.this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Searches from index to the end of the list and returns -1 when item is not found.
        /// </summary>
        int IExpressionList.IndexOf(Expression item, int index)
        {
            return base.IndexOf(item, index);
        }

        /// <summary>
        /// Searches only count elements starting at index, for example index 2 with count 3 checks
        /// positions 2, 3 and 4.
        /// </summary>
        int IExpressionList.IndexOf(Expression item, int index, int count)
        {
            return base.IndexOf(item, index, count);
        }

        void IExpressionList.Reverse()
        {
            base.Reverse();
        }

    }
}
