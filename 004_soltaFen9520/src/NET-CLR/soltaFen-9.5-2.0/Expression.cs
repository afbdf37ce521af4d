/*
 * Maps expression trees between managed objects and native handles reached through
 * hhh9526.hhh11629. FromNative and ListFromNative call each other to turn a native handle into a
 * tree of Expression subclasses, choosing each class by its Operator value.
 * CompositeExpression.ToNative goes the other way: it builds a null-terminated array from each
 * child's ToNative result and passes it on with the operator. ExpressionToString and
 * StringToExpression wrap these conversions and pass the native handle to hhh16049 in a finally
 * block. Attribute reads key and value pairs from a native chain into a list.
 */
using System.Collections.Generic;
using hhh10935;
namespace HAPI {

	using System.Runtime.InteropServices;

	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	[GuidAttribute("ab41fd40-31ff-9799-8ad8-6b205843a81e")]
	public abstract class Expression {

		/// <summary>
		/// Numbering starts at 60 and each later member is one higher, so H_OPERATOR_LOGNORMAL is
		/// 61 and H_OPERATOR_ERROR is 118. FromNative and CompositeExpression.ToNative cast these
		/// numbers to and from the native side, so inserting or reordering members changes what
		/// each one maps to.
		/// </summary>
		public enum Operator {
			H_OPERATOR_NORMAL = 60,
			H_OPERATOR_LOGNORMAL,
			H_OPERATOR_BETA,
			H_OPERATOR_GAMMA,
			H_OPERATOR_EXPONENTIAL,
			H_OPERATOR_WEIBULL,
			H_OPERATOR_UNIFORM,
			H_OPERATOR_TRIANGULAR,
			H_OPERATOR_PERT,
			H_OPERATOR_BINOMIAL,
			H_OPERATOR_POISSON,
			H_OPERATOR_NEGATIVEBINOMIAL,
			H_OPERATOR_GEOMETRIC,
			H_OPERATOR_DISTRIBUTION,
			H_OPERATOR_NOISYOR,
			H_OPERATOR_TRUNCATE,
			H_OPERATOR_AGGREGATE,
			H_OPERATOR_PROBABILITY,
			H_OPERATOR_VARIANCE,
			H_OPERATOR_QUANTILE,
			H_OPERATOR_MIN,
			H_OPERATOR_MAX,
			H_OPERATOR_LOG,
			H_OPERATOR_LOG2,
			H_OPERATOR_LOG10,
			H_OPERATOR_EXP,
			H_OPERATOR_SIN,
			H_OPERATOR_COS,
			H_OPERATOR_TAN,
			H_OPERATOR_SINH,
			H_OPERATOR_COSH,
			H_OPERATOR_TANH,
			H_OPERATOR_SQRT,
			H_OPERATOR_ABS,
			H_OPERATOR_FLOOR,
			H_OPERATOR_CEIL,
			H_OPERATOR_MOD,
			H_OPERATOR_IF,
			H_OPERATOR_AND,
			H_OPERATOR_OR,
			H_OPERATOR_NOT,
			H_OPERATOR_ADD,
			H_OPERATOR_SUBTRACT,
			H_OPERATOR_MULTIPLY,
			H_OPERATOR_DIVIDE,
			H_OPERATOR_POWER,
			H_OPERATOR_NEGATE,
			H_OPERATOR_STATE_INDEX,
			H_OPERATOR_EQUALS,
			H_OPERATOR_LESS_THAN,
			H_OPERATOR_GREATER_THAN,
			H_OPERATOR_NOT_EQUALS,
			H_OPERATOR_LESS_THAN_OR_EQUALS,
			H_OPERATOR_GREATER_THAN_OR_EQUALS,
			H_OPERATOR_NUMBER,
			H_OPERATOR_LABEL,
			H_OPERATOR_NODE,
			H_OPERATOR_BOOLEAN,
			H_OPERATOR_ERROR
		}

		/// <summary>
		/// ExpressionToString passes the returned handle to hhh16049 after reading its text, and
		/// CompositeExpression stores each child's handle in its operand array.
		/// </summary>
		internal abstract unsafe void *ToNative();

		public abstract Expression.Operator GetOperator();

		/// <summary>
		/// A null handle returns null. When hhh10921 reports true, the node is built as a
		/// composite: its operands are converted first, through ListFromNative, and then the
		/// operator picks the subclass. Otherwise only the number, label, node and boolean leaves
		/// are built. An operator that the branch taken does not handle throws ExceptionError, for
		/// example H_OPERATOR_NUMBER reported as composite or H_OPERATOR_ADD reported as a leaf.
		/// </summary>
		internal static unsafe Expression FromNative(void *nativeExpression) {
			if (nativeExpression == null) {
				return null;
			}
			Expression.Operator op = (Expression.Operator)hhh9526.hhh11629.hhh14675(nativeExpression);
			if (ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh10921(nativeExpression))) {
				void *nativeOperands = hhh9526.hhh11629.hhh14860(nativeExpression);
				// A composite node whose operand list is null is treated as an error, not as an
				// empty operand list.
				ExceptionIxsazo.ThrowIfNull(nativeOperands);
				ExpressionList operands = Expression.ListFromNative(nativeOperands);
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
				default: throw new ExceptionError();
				}
			}
			switch (op) {
			case Operator.H_OPERATOR_NUMBER: {
				double number = hhh9526.hhh11629.hhh7736(nativeExpression);
				// ExceptionIxsazo.ThrowException runs after the read and before the value is
				// wrapped, so any error it raises stops a NumberExpression from being built.
				ExceptionIxsazo.ThrowException();
				return new NumberExpression(number);
			}
			case Operator.H_OPERATOR_LABEL: {
				var nativeLabel = hhh9526.hhh11629.hhh7474(nativeExpression);
				var label = ExceptionIxsazo.CheckString(nativeLabel);
				return new LabelExpression(label);
			}
			case Operator.H_OPERATOR_NODE: {
				var nativeNode = hhh9526.hhh11629.hhh10614(nativeExpression);
				var node = Node.hhh7856(nativeNode);
				return new NodeExpression(node);
			}
			case Operator.H_OPERATOR_BOOLEAN: {
				var nativeBoolean = hhh9526.hhh11629.hhh9048(nativeExpression);
				var boolean = ExceptionIxsazo.CheckBoolean(nativeBoolean);
				return new BooleanExpression(boolean);
			}
			default: throw new ExceptionError();
			}
		}

		/// <summary>
		/// Reads entries by index from 0 upward and stops at the first null, so the native list
		/// must be null-terminated. With entries at 0, 1 and 2 followed by null, three expressions
		/// are added and the loop ends at index 3. A list whose first entry is null gives an empty
		/// ExpressionList. Each entry goes through FromNative, so nested operands are converted
		/// depth first.
		/// </summary>
		internal static unsafe ExpressionList ListFromNative(void *nativeList) {
			ExpressionList list = new ExpressionList();
			int index = 0;
			void *item = hhh9526.hhh11629.hhh5853(nativeList, index);
			while (item != null) {
				list.Add(FromNative(item));
				index++;
				item = hhh9526.hhh11629.hhh5853(nativeList, index);
			}
			ExpressionList result = list;
			return result;
		}

		/// <summary>
		/// Builds a native tree from this object on every call and reads its text through
		/// CheckStringAndFree. The finally block calls hhh16049 on the tree, so it runs even when
		/// the string check throws.
		/// </summary>
		public unsafe string ExpressionToString() {
			void *nativeExpression = ToNative();
			try {
				var nativeString = hhh9526.hhh11629.hhh10909(nativeExpression);
				var text = ExceptionIxsazo.CheckStringAndFree(nativeString);
				string result = text;
				return result;
			}
			finally {
				hhh9526.hhh11629.hhh16049(nativeExpression);
			}
		}

		/// <summary>
		/// All three arguments must be non-null and the text must have at least one character;
		/// otherwise an exception is thrown before any native call. The listener becomes a callback
		/// that goes to hhh13841 along with the model's hhh5947 value. A null native result throws;
		/// a non-null one is converted by FromNative, and hhh16049 is then called on it in finally.
		/// </summary>
		public static unsafe Expression StringToExpression(string expression, HModel model, ParseListener parseListener) {
			ExceptionIxsazo.ThrowArgumentIsNull(expression == null || model == null || parseListener == null);
			if (expression.Length < 1) {
				throw new ExceptionUsage(hhh11957.hhh14185);
			}
			var parseCallback = hhh7693.GetParseErrorCallback(parseListener);
			void *nativeExpression = hhh9526.hhh11629.hhh13841(expression, model.hhh5947(), parseCallback);
			ExceptionIxsazo.ThrowIfNull(nativeExpression);
			try {
				Expression result = Expression.FromNative(nativeExpression);
				return result;
			}
			finally {
				hhh9526.hhh11629.hhh16049(nativeExpression);
			}
		}
	}

	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	[GuidAttribute("ccd9dad9-f8a6-0163-a566-8384aaab51e8")]
	public abstract class CompositeExpression : Expression {

		/// <summary>
		/// Child expressions in order. The constructor sets them and ensures they are non-null, and
		/// ToNative reads them to build the native operand array.
		/// </summary>
		internal ExpressionList operands = null;

		/// <summary>
		/// Rejects a null list and any list holding a null element, so ToNative can call ToNative
		/// on every operand without checking.
		/// </summary>
		internal CompositeExpression(ExpressionList arguments) {
			ExceptionIxsazo.ThrowArgumentIsNull(arguments);
			if (arguments.Contains(null)) {
				ExceptionIxsazo.ThrowArgumentIsNull(arguments.Contains(null));
			}
			operands = arguments;
		}

		/// <summary>
		/// Hands out a new ExpressionList constructed from the field instead of the field itself.
		/// </summary>
		public ExpressionList GetOperands() {
			ExpressionList expressionList = new ExpressionList(this.operands);
			return expressionList;
		}

		/// <summary>
		/// Allocates Count + 1 slots, so the array always ends in the null that ListFromNative and
		/// the cleanup loop below stop at; with two operands the slots end as [a, b, null]. The
		/// array is passed to hhh14740 in finally on both the success and the failure path.
		/// </summary>
		internal override unsafe void *ToNative() {
			void *nativeOperands = hhh9526.hhh11629.hhh17228(this.operands.Count + 1);
			ExceptionIxsazo.ThrowIfNull(nativeOperands);
			try {
				int index = 0;
				// Slot 0 is set to null first, so an empty operand list still yields a terminated
				// array.
				hhh9526.hhh11629.hhh12573(nativeOperands, index, null);
				foreach (Expression expression in this.operands) {
					hhh9526.hhh11629.hhh12573(nativeOperands, index++, expression.ToNative());
					// Writing null after each stored operand keeps the array terminated at every
					// step. If a later child's ToNative throws, the catch loop stops right after
					// the last filled slot.
					hhh9526.hhh11629.hhh12573(nativeOperands, index, null);
				}
				// The operator is cast by number to the native enum type, which relies on the
				// Operator numbering.
				void *nativeExpression = hhh9526.hhh11629.hhh16302((hhh10935.hhh9916.hhh12642)this.GetOperator(), nativeOperands);
				ExceptionIxsazo.ThrowIfNull(nativeExpression);
				void *result = nativeExpression;
				return result;
			}
			catch (ExceptionIxsazo exception) {
				int index = 0;
				void *cursor = hhh9526.hhh11629.hhh5853(nativeOperands, index++);
				while (cursor != null) {
					hhh9526.hhh11629.hhh16049(cursor);
					cursor = hhh9526.hhh11629.hhh5853(nativeOperands, index++);
				}
				throw exception;
			}
			finally {
				hhh9526.hhh11629.hhh14740(nativeOperands);
			}
		}

	}

	[GuidAttribute("82a569d6-dfd1-5d80-5461-cd1d9e241dee")]
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	public class AbsExpression : CompositeExpression {

		internal AbsExpression(ExpressionList arguments) : base(arguments) {
		}

		/// <summary>
		/// The single-argument form wraps its operand in a one-element list.
		/// </summary>
		internal AbsExpression(Expression argument) : base(new ExpressionList(argument)) {
		}

		/// <summary>
		/// ToNative passes this value to the native side, and FromNative maps it back to
		/// AbsExpression.
		/// </summary>
		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_ABS;
			return result;
		}

	}

	[GuidAttribute("22339a89-4f49-c173-96b2-4521be6b46d5")]
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	public class AddExpression : CompositeExpression {

		/// <summary>
		/// Stores the two operands in the order given.
		/// </summary>
		internal AddExpression(Expression argument1, Expression argument2) : base(new ExpressionList(argument1, argument2)) {
		}

		internal AddExpression(ExpressionList arguments) : base(arguments) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_ADD;
			return result;
		}
	}

	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	[GuidAttribute("9654a67b-1e17-b718-bf9a-fb61d886b4a9")]
	public class AggregateExpression : CompositeExpression {

		/// <summary>
		/// Frequency goes first and severity second in the operand list.
		/// </summary>
		internal AggregateExpression(Expression frequency, Expression severity) : base(new ExpressionList(frequency, severity)) {
		}

		internal AggregateExpression(ExpressionList arguments) : base(arguments) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_AGGREGATE;
			return result;
		}
	}

	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	[GuidAttribute("8857eaa7-ce30-d65e-c704-5622ec4d3a0f")]
	public class AndExpression : CompositeExpression {

		/// <summary>
		/// Unlike the other constructors here, this one gives the base a new ExpressionList
		/// constructed from the arguments, not the list itself.
		/// </summary>
		internal AndExpression(ExpressionList arguments) : base(new ExpressionList(arguments)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_AND;
			return result;
		}

	}

	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	[GuidAttribute("63721742-197f-d52c-9eb8-01ce49388a2a")]
	public class Attribute {

		private string key;

		private string value;

		/// <summary>
		/// Both strings are read through CheckString during construction, and the object keeps no
		/// field holding the native handle.
		/// </summary>
		private unsafe Attribute(void *nativeAttribute) {
			this.key = ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh11630(nativeAttribute));
			this.value = ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh11576(nativeAttribute));
		}

		public string GetKey() {
			string result = this.key;
			return result;
		}

		public string GetValue() {
			string result = this.value;
			return result;
		}

		/// <summary>
		/// Follows the native chain from the given handle, taking each next handle from hhh17231,
		/// until it reaches null; a null start gives an empty list. ExceptionIxsazo.ThrowException
		/// runs once after the walk, before the list is returned.
		/// </summary>
		internal static unsafe List<Attribute> ListFromNative(void *nativeAttribute) {
			List<Attribute> attributes = new List<Attribute>();
			while (nativeAttribute != null) {
				attributes.Add(new Attribute(nativeAttribute));
				nativeAttribute = hhh9526.hhh11629.hhh17231(nativeAttribute);
			}
			ExceptionIxsazo.ThrowException();
			List<Attribute> result = attributes;
			return result;
		}

	}

	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	[GuidAttribute("4ca5f4d1-3ca2-5d20-7110-4e218d0519eb")]
	public class BetaDistribution : CompositeExpression {

		internal BetaDistribution(ExpressionList arguments) : base(arguments) {
		}

		/// <summary>
		/// Accepts either four operands or two, and both go through the same null checks in
		/// CompositeExpression.
		/// </summary>
		internal BetaDistribution(Expression alpha, Expression beta, Expression a, Expression b) : base(new ExpressionList(alpha, beta, a, b)) {
		}

		internal BetaDistribution(Expression alpha, Expression beta) : base(new ExpressionList(alpha, beta)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_BETA;
			return result;
		}

	}

	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	[GuidAttribute("e1b1a925-0527-b172-805b-55e6ca71823e")]
	public class BinomialDistribution : CompositeExpression {

		internal BinomialDistribution(ExpressionList arguments) : base(arguments) {
		}

		/// <summary>
		/// Operands are stored with n first and p second.
		/// </summary>
		internal BinomialDistribution(Expression n, Expression p) : base(new ExpressionList(n, p)) {
		}

		public override Expression.Operator GetOperator() {
			Expression.Operator result = Expression.Operator.H_OPERATOR_BINOMIAL;
			return result;
		}

	}

}
