#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public compositeexpression 
	///
	/// This class implements an expression of the noisy OR distribution, that it an expression
	/// of the type <TT>NoisyOr<SUB>&lt;strength&gt;</SUB></TT>. Usually it take the form
	/// <TT>NoisyOr<SUB>&lt;strength&gt;</SUB>(parent1,parent2,parent3)</TT>
	///
	/// This class is mainly used internally. For users it will be far
	/// more convenient to use the factory methods of
	/// $compositeexpression$. However, $noisyordistribution$.$noisyordistribution$
	/// is useful when the expression tree is modified.
	///
	/// $noisyordistribution$ is a subtype of $compositeexpression$. Hence, an
	/// argument can be added and removed and its type determined.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("a09d6d60-e209-f107-1862-ae2f5d7ad8cb")]
	public class NoisyOrDistribution : CompositeExpression
	{
		///
		/// @internal
		/// COM.
		/// @endinternal
		///
		internal NoisyOrDistribution(ExpressionList arguments):base(new ExpressionList(arguments)) {
		}

		/// <summary>
		/// Tags this node as NOISYOR. The constructor builds a new ExpressionList from the caller's
		/// list, and the parent arguments are variable in number.
		/// </summary>
		public override Expression.Operator GetOperator()
		{
			Expression.Operator   op       = Expression.Operator.H_OPERATOR_NOISYOR;
			return op;
		}
	}
}
