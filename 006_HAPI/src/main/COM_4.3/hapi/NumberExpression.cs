#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public constantexpression 
	///
	/// This class implements an expression tree of the type Number. It contains
	/// a single double value.
	///
	/// $numberexpression$ contains a single value. The type of this
	/// value can be determined and it can be inspected by invoking the
	/// appropriate methods.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $constantexpression$. However,
	/// $numberexpression$.$numberexpression$ is useful when the
	/// expression tree is modified.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("c82a3251-4174-8f5e-5197-b93c2ac7c30a")]
	public class NumberExpression : ConstantExpression
	{
		/// <summary>
		/// Set once in the constructor and never changed afterwards in this class.
		/// </summary>
		private double value;

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NumberExpression(double number)
		{
			// Any double is accepted, including NaN and infinities. No range check is made here.
			value = number;
		}

		///
		/// @return The double value contained in this number expression.
		///
		/// @implements HVBA.NumberExpression$.$GetNumber
		///
		/// Get the double value contained in this number expression.
		///
		///
		public double GetNumber()
		{
			// Returns exactly the stored value with no conversion.
			double   number        = value;
			return number;
		}

		/// <summary>
		/// Tags this node as NUMBER. It is a leaf with no argument list.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_NUMBER;
			return op;
		}

		///
		/// @internal
		/// Clone this expression, do not use.
		/// @endinternal
		///
		/// Should not be public since, the resulting expression tree is
		/// inconsistent.
		///
		internal override unsafe void* hhh15235()
		{
			// hhh8753 builds a new native number from the stored value. The tree this object
			// belongs to is not copied.
			void* clone     = hhh9526.hhh11629.hhh8753(value);
			// A null clone throws, so HModel.SetExpression never gets a null pointer from here.
			ExceptionIxsazo.ThrowIfNull(clone);
			void* result = clone;
			return result;
		}
	}
}
