#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the normal distribution, that is
	/// an expression of the type <TT>NORMAL(mean, variance)</TT>.
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $compositeexpression$. However, $normaldistribution$.$normaldistribution$
	/// is useful when the expression tree is modified.
	///
	/// $normaldistribution$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("6a26534c-b4e8-c075-2dba-517e251768e3")]
	public class NormalDistribution : CompositeExpression {
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NormalDistribution(Expression mean, Expression variance):base(new ExpressionList(mean, variance)) {
		}

		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NormalDistribution(ExpressionList arguments):base(arguments) {
		}

		/// <summary>
		/// Tags this node as NORMAL. The two-argument form keeps mean before variance, and the list
		/// form passes the caller's list as it is.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator op = Expression.Operator.H_OPERATOR_NORMAL;
			return op;
		}
	}
}
