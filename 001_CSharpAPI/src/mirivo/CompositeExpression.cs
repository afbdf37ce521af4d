/*
 * Converts a composite expression into a native handle: the constructor rejects a null operand
 * list or any null operand, and ToInternal writes each operand's native form into a
 * null-terminated native list, then passes it with the operator code to hhh16302.
 */
namespace SOLRIFEN {

public abstract class CompositeExpression : Expression {
	internal ExpressionList operands = null;
	internal CompositeExpression(ExpressionList operandList) {
		ExceptionIxsazo.ThrowArgumentIsNull(operandList);
		ExceptionIxsazo.ThrowArgumentIsNull(operandList.Contains(null));
		operands = operandList;
	}

	/// Get the operands.
	public ExpressionList GetOperands() {
		ExpressionList result = new ExpressionList(operands);
		return result;
	}

	internal override unsafe void* ToInternal() {
		void* list = hhh9526.hhh11629.hhh17228(operands.Count + 1);
		ExceptionIxsazo.ThrowIfNull(list);
		void* item;
		try {
			{
				int index = 0;
				// A null goes in ahead of each operand, so the list stays terminated at every
				// step. For example, two operands use Count + 1 = 3 slots: null at 0, A at 0, null
				// at 1, B at 1, null at 2.
				hhh9526.hhh11629.hhh12573(list, index, null);
				foreach (Expression operand in operands) {
					hhh9526.hhh11629.hhh12573(list, index++, operand.ToInternal());
					hhh9526.hhh11629.hhh12573(list, index, null);
				}
			}
			void* result = hhh9526.hhh11629.hhh16302((hhh10935.hhh9916.hhh12642)(GetOperator()), list);
			ExceptionIxsazo.ThrowIfNull(result);
			return result;
		} catch (ExceptionIxsazo error) {
			{
				int index = 0;
				// Operand handles written before the failure are passed to hhh16049, and the loop
				// stops at the null terminator.
				for (item = hhh9526.hhh11629.hhh5853(list, index++); item != null; item = hhh9526.hhh11629.hhh5853(list, index++)) {
					hhh9526.hhh11629.hhh16049(item);
				}
			}
			throw error;
		} finally {
			hhh9526.hhh11629.hhh14740(list);
		}
	}
}

}
