#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the PERT distribution, that is
	/// an expression of the type <TT>PERT(min, mode, max[, shape])</TT>.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $compositeexpression$. However, $pertdistribution$.$pertdistribution$
	/// is useful when the expression tree is modified.
	///
	/// $pertdistribution$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("e0f52451-bc42-7a63-b4e8-ffc4e8e84b8e")]
	public class PERTDistribution : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal PERTDistribution(ExpressionList arguments):base(arguments) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal PERTDistribution(Expression min, Expression mode, Expression max, Expression
		                    shape):base(new ExpressionList(min, mode, max, shape)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal PERTDistribution(Expression   min,
		                    Expression   mode,
		                    Expression   max):base(new ExpressionList(min, mode, max)) {
		}

		/// <summary>
		/// Tags this node as PERT for three or four arguments. The order is min, mode, max, then
		/// the optional shape.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_PERT;
			return op;
		}
	}
}
