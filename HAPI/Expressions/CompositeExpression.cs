/*
 * Base class for operator nodes. It holds an operand list and converts a tree to native form by
 * converting each operand recursively, then combining the results with the operator the subclass
 * reports through GetOperator.
 */
using System;
using hcs_CApi;

namespace HAPI
{
	public abstract class CompositeExpression : Expression
	{
		#region Constructors
		/// <summary>
		/// A null list, or a list with any null element, throws ExceptionUsage; the list reference
		/// itself is stored as given.
		/// </summary>
		internal unsafe CompositeExpression (ExpressionList hcs_list)
		{
			ExceptionIxsazo.ThrowArgumentIsNull (hcs_list);
			if (hcs_list.Contains (null))
				ExceptionIxsazo.ThrowArgumentIsNull (true);
			hcs_operands = hcs_list;
		}
		#endregion


		#region Properties
		internal ExpressionList hcs_operands;
		#endregion


		#region Access methods
		public ExpressionList GetOperands ()
		{
			return new ExpressionList (hcs_operands);
		}
		#endregion


		#region Methods
		internal unsafe override void* hcs_ToNative ()
		{
			// The native builder takes a null-terminated array, so two operands give the array [a,
			// b, null].
			void*[] temp = new void*[hcs_operands.Count + 1];
			try
			{
				int i = 0;
				temp[i] = null;
				foreach (Expression expr in hcs_operands)
				{
					temp[i++] = expr.hcs_ToNative ();
					// This keeps the slot after the last converted operand null, so that the
					// cleanup loop stops exactly there.
					temp[i] = null;
				}
				void* localcomp = hcs_C.h_make_composite_expression ((hcs_CSCallback.hcs_HType.h_operator_t)this.GetOperator (), temp);
				ExceptionIxsazo.ThrowIfNull (localcomp);
				return localcomp;
			}
			catch (ExceptionIxsazo e)
			{
				// Deletes the native operands converted so far, walking the array up to the first
				// null, then rethrows the exception.
				int i = 0;
				void* iter = temp[i++];
				while (iter != null)
				{
					hcs_C.h_expression_delete (iter);
					iter = temp[i++];
				}
				throw e;
			}
		}
		#endregion
	}
}
