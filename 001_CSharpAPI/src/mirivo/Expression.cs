/*
 * Translates between managed expression trees and native handles. FromInternal reads a handle's
 * operator code and a flag that marks it as composite or leaf. Composite handles have their
 * operands read through ListFromInternal, which calls FromInternal on each item, so the recursion
 * walks the whole tree. ExpressionToString and StringToExpression call the native side, and each
 * passes the temporary native tree to hhh16049 in a finally block.
 */
namespace SOLRIFEN {

public abstract class Expression {

	/// Get an internal representation of the expression.
	internal abstract unsafe void* ToInternal();

	/// Operators of expressions.
	public enum Operator {
		/// <summary>
		/// These numeric values are the operator codes sent to native code: CompositeExpression
		/// casts GetOperator() to hhh10935.hhh9916.hhh12642, and FromInternal casts the code it
		/// reads back to Operator. Renumbering a member would break both directions.
		/// </summary>
		H_OPERATOR_NORMAL = 60,
		H_OPERATOR_LOGNORMAL = 61,
		H_OPERATOR_BETA = 62,
		H_OPERATOR_GAMMA = 63,
		H_OPERATOR_EXPONENTIAL = 64,
		H_OPERATOR_WEIBULL = 65,
		H_OPERATOR_UNIFORM = 66,
		H_OPERATOR_TRIANGULAR = 67,
		H_OPERATOR_PERT = 68,
		H_OPERATOR_BINOMIAL = 69,
		H_OPERATOR_POISSON = 70,
		H_OPERATOR_NEGATIVEBINOMIAL = 71,
		H_OPERATOR_GEOMETRIC = 72,
		H_OPERATOR_DISTRIBUTION = 73,
		H_OPERATOR_NOISYOR = 74,
		H_OPERATOR_TRUNCATE = 75,
		H_OPERATOR_AGGREGATE = 76,
		H_OPERATOR_PROBABILITY = 77,
		H_OPERATOR_VARIANCE = 78,
		H_OPERATOR_QUANTILE = 79,
		H_OPERATOR_MIN = 80,
		H_OPERATOR_MAX = 81,
		H_OPERATOR_LOG = 82,
		H_OPERATOR_LOG2 = 83,
		H_OPERATOR_LOG10 = 84,
		H_OPERATOR_EXP = 85,
		H_OPERATOR_SIN = 86,
		H_OPERATOR_COS = 87,
		H_OPERATOR_TAN = 88,
		H_OPERATOR_SINH = 89,
		H_OPERATOR_COSH = 90,
		H_OPERATOR_TANH = 91,
		H_OPERATOR_SQRT = 92,
		H_OPERATOR_ABS = 93,
		H_OPERATOR_FLOOR = 94,
		H_OPERATOR_CEIL = 95,
		H_OPERATOR_MOD = 96,
		H_OPERATOR_IF = 97,
		H_OPERATOR_AND = 98,
		H_OPERATOR_OR = 99,
		H_OPERATOR_NOT = 100,
		H_OPERATOR_ADD = 101,
		H_OPERATOR_SUBTRACT = 102,
		H_OPERATOR_MULTIPLY = 103,
		H_OPERATOR_DIVIDE = 104,
		H_OPERATOR_POWER = 105,
		H_OPERATOR_NEGATE = 106,
		H_OPERATOR_STATE_INDEX = 107,
		H_OPERATOR_EQUALS = 108,
		H_OPERATOR_LESS_THAN = 109,
		H_OPERATOR_GREATER_THAN = 110,
		H_OPERATOR_NOT_EQUALS = 111,
		H_OPERATOR_LESS_THAN_OR_EQUALS = 112,
		H_OPERATOR_GREATER_THAN_OR_EQUALS = 113,
		H_OPERATOR_NUMBER = 114,
		H_OPERATOR_LABEL = 115,
		H_OPERATOR_NODE = 116,
		H_OPERATOR_BOOLEAN = 117,
		H_OPERATOR_ERROR = 118,
	};

	/// Get the type of the expression.
	abstract public Operator GetOperator();

	/// Create an expression object from an internal representation.
	internal static unsafe Expression FromInternal(void* handle) {
		// A null handle maps to a null expression. ListFromInternal never passes null here,
		// because it stops at the first null item.
		if (handle == null) {
			return null;
		}
		Operator op = (Operator)hhh9526.hhh11629.hhh14675(handle);
		// When this flag is true, the handle is treated as an operator applied to an operand list.
		// When it is false, the handle is treated as a single value: a number, label, node or
		// boolean.
		if (ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh10921(handle))) {
			void* operandsHandle = hhh9526.hhh11629.hhh14860(handle);
			// A composite without a readable operand list is turned into an exception here, before
			// any object is built.
			ExceptionIxsazo.ThrowIfNull(operandsHandle);
			ExpressionList operands = Expression.ListFromInternal(operandsHandle);
			// Each case uses the class's constructor that takes an ExpressionList, so the operands
			// read from native code are kept as they are. A mismatch between code and class would
			// change the operator that ToInternal later sends back.
			switch (op) {
				case Operator.H_OPERATOR_NORMAL: return new NormalDistribution(operands);
				case Operator.H_OPERATOR_LOGNORMAL: return new LogNormalDistribution(operands);
				case Operator.H_OPERATOR_BETA: return new BetaDistribution(operands);
				case Operator.H_OPERATOR_GAMMA: return new GammaDistribution(operands);
				case Operator.H_OPERATOR_EXPONENTIAL: return new ExponentialDistribution(operands);
				case Operator.H_OPERATOR_WEIBULL: return new WeibullDistribution(operands);
				case Operator.H_OPERATOR_UNIFORM: return new UniformDistribution(operands);
				case Operator.H_OPERATOR_TRIANGULAR: return new TriangularDistribution(operands);
				case Operator.H_OPERATOR_PERT: return new PERTDistribution(operands);
				case Operator.H_OPERATOR_BINOMIAL: return new BinomialDistribution(operands);
				case Operator.H_OPERATOR_POISSON: return new PoissonDistribution(operands);
				case Operator.H_OPERATOR_NEGATIVEBINOMIAL: return new NegativeBinomialDistribution(operands);
				case Operator.H_OPERATOR_GEOMETRIC: return new GeometricDistribution(operands);
				case Operator.H_OPERATOR_DISTRIBUTION: return new DistributionDistribution(operands);
				case Operator.H_OPERATOR_NOISYOR: return new NoisyOrDistribution(operands);
				case Operator.H_OPERATOR_TRUNCATE: return new TruncateExpression(operands);
				case Operator.H_OPERATOR_AGGREGATE: return new AggregateExpression(operands);
				case Operator.H_OPERATOR_PROBABILITY: return new ProbabilityExpression(operands);
				case Operator.H_OPERATOR_VARIANCE: return new VarianceExpression(operands);
				case Operator.H_OPERATOR_QUANTILE: return new QuantileExpression(operands);
				case Operator.H_OPERATOR_MIN: return new MinExpression(operands);
				case Operator.H_OPERATOR_MAX: return new MaxExpression(operands);
				case Operator.H_OPERATOR_LOG: return new LogExpression(operands);
				case Operator.H_OPERATOR_LOG2: return new Log2Expression(operands);
				case Operator.H_OPERATOR_LOG10: return new Log10Expression(operands);
				case Operator.H_OPERATOR_EXP: return new ExpExpression(operands);
				case Operator.H_OPERATOR_SIN: return new SinExpression(operands);
				case Operator.H_OPERATOR_COS: return new CosExpression(operands);
				case Operator.H_OPERATOR_TAN: return new TanExpression(operands);
				case Operator.H_OPERATOR_SINH: return new SinhExpression(operands);
				case Operator.H_OPERATOR_COSH: return new CoshExpression(operands);
				case Operator.H_OPERATOR_TANH: return new TanhExpression(operands);
				case Operator.H_OPERATOR_SQRT: return new SqrtExpression(operands);
				case Operator.H_OPERATOR_ABS: return new AbsExpression(operands);
				case Operator.H_OPERATOR_FLOOR: return new FloorExpression(operands);
				case Operator.H_OPERATOR_CEIL: return new CeilExpression(operands);
				case Operator.H_OPERATOR_MOD: return new ModExpression(operands);
				case Operator.H_OPERATOR_IF: return new IfExpression(operands);
				case Operator.H_OPERATOR_AND: return new AndExpression(operands);
				case Operator.H_OPERATOR_OR: return new OrExpression(operands);
				case Operator.H_OPERATOR_NOT: return new NotExpression(operands);
				case Operator.H_OPERATOR_ADD: return new AddExpression(operands);
				case Operator.H_OPERATOR_SUBTRACT: return new SubtractExpression(operands);
				case Operator.H_OPERATOR_MULTIPLY: return new MultiplyExpression(operands);
				case Operator.H_OPERATOR_DIVIDE: return new DivideExpression(operands);
				case Operator.H_OPERATOR_POWER: return new PowerExpression(operands);
				case Operator.H_OPERATOR_NEGATE: return new NegateExpression(operands);
				case Operator.H_OPERATOR_STATE_INDEX: return new StateIndexExpression(operands);
				case Operator.H_OPERATOR_EQUALS: return new EqualsExpression(operands);
				case Operator.H_OPERATOR_LESS_THAN: return new LessThanExpression(operands);
				case Operator.H_OPERATOR_GREATER_THAN: return new GreaterThanExpression(operands);
				case Operator.H_OPERATOR_NOT_EQUALS: return new NotEqualsExpression(operands);
				case Operator.H_OPERATOR_LESS_THAN_OR_EQUALS: return new LessThanOrEqualsExpression(operands);
				case Operator.H_OPERATOR_GREATER_THAN_OR_EQUALS: return new GreaterThanOrEqualsExpression(operands);
				// This throws for any code without a composite class, including the leaf codes and
				// H_OPERATOR_ERROR.
				default: throw new ExceptionError();
			}
		} else {
			switch (op) {
				case Operator.H_OPERATOR_NUMBER: {
					// A double has no null value to signal failure, so ThrowException is called
					// next to surface any pending native error before the number is used.
					double number = hhh9526.hhh11629.hhh7736(handle);
					ExceptionIxsazo.ThrowException();
					return new NumberExpression(number);
				}
				case Operator.H_OPERATOR_LABEL: return new LabelExpression(ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh7474(handle)));
				// The native node handle is mapped to a Node object by Node.hhh7856.
				case Operator.H_OPERATOR_NODE: return new NodeExpression(Node.hhh7856(hhh9526.hhh11629.hhh10614(handle)));
				case Operator.H_OPERATOR_BOOLEAN: return new BooleanExpression(ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh9048(handle)));
				// H_OPERATOR_ERROR and every operator code without a leaf case end here with
				// ExceptionError.
				default: throw new ExceptionError();
			}
		}
	}

	/// Read a list of expression objects from an internal representation.
	internal static unsafe ExpressionList ListFromInternal(void* listHandle) {
		// Reads items from index 0 until the first null, in the same null-terminated layout that
		// CompositeExpression.ToInternal writes. If the first item is null, the result is an empty
		// list.
		ExpressionList result = new ExpressionList();
		int index = 0;
		void* item = hhh9526.hhh11629.hhh5853(listHandle, index);
		while (item != null) {
			result.Add(FromInternal(item));
			index = index + 1;
			item = hhh9526.hhh11629.hhh5853(listHandle, index);
		}
		return result;
	}

	/// Converts the expression to a string.
	public unsafe string ExpressionToString() {
		// Each call builds a new native tree from the managed objects, and the finally block
		// passes it to hhh16049 even when the string conversion throws.
		void* internalExpression = ToInternal();
		try {
			return ExceptionIxsazo.CheckStringAndFree(hhh9526.hhh11629.hhh10909(internalExpression));
		} finally {
			hhh9526.hhh11629.hhh16049(internalExpression);
		}
	}

	/// Parses an expression from a string.
	public static unsafe Expression StringToExpression(string expression, Model model, ParseListener parseListener) {
		// All three null checks are combined into one argument check. An empty string is rejected
		// separately with ExceptionUsage before any native call.
		ExceptionIxsazo.ThrowArgumentIsNull(expression == null || model == null || parseListener == null);
		if (expression.Length < 1) {
			throw new ExceptionUsage(hhh11957.hhh14185);
		}
		// Parse errors are reported through this callback, which is built from the listener. A
		// null result from the parser then becomes an exception.
		hhh10935.hhh6383 callback = hhh7693.GetParseErrorCallback(parseListener);
		void* parsed = hhh9526.hhh11629.hhh13841(expression, model.hhh5947(), callback);
		ExceptionIxsazo.ThrowIfNull(parsed);
		try {
			// The managed tree is built from the parsed handle, and that handle is then passed to
			// hhh16049 whether or not FromInternal throws.
			return FromInternal(parsed);
		} finally {
			hhh9526.hhh11629.hhh16049(parsed);
		}
	}
}

}
