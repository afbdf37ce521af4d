/*
 * Converts between native expression trees and a managed class hierarchy. hcs_ToManaged reads a
 * native node's operator. For a composite node it first converts the operand array through
 * hcs_ToManagedList, recursing once per operand, and then picks the matching subclass. Going the
 * other way, each subclass builds a fresh native expression through hcs_ToNative, and the caller
 * must delete it. ExpressionToString and StringToExpression each create a native expression, use
 * it once and free it in a finally block. Operator values are cast straight from native integers,
 * so they have to stay equal to the native operator codes.
 */
using hcs_CApi;

namespace HAPI
{
    public abstract class Expression
    {

        /// <summary>
        /// Builds the managed tree for one native expression recursively, converting operands
        /// before their parent: Add(Number 1, Node x) yields both leaves first, then the
        /// AddExpression holding them. This method only reads native memory and deletes nothing.
        /// </summary>
        internal static unsafe Expression hcs_ToManaged(void* hcs_ptr)
        {
            // A null pointer yields null instead of throwing.
            if (hcs_ptr == null) return null;
            Operator op = (Expression.Operator)hcs_C.h_expression_get_operator(hcs_ptr);
            // Composite nodes carry an operand list; leaf nodes carry one value, which is read in
            // the second switch below.
            if (ExceptionIxsazo.CheckBoolean(hcs_C.h_expression_is_composite(hcs_ptr)))
            {
                void** hcs_list = hcs_C.h_expression_get_operands(hcs_ptr);
                // A composite node with no operand array is treated as an error, not as an empty
                // list.
                ExceptionIxsazo.ThrowIfNull(hcs_list);
                ExpressionList gen_expressionlist = hcs_ToManagedList(hcs_list);
                // Each composite operator maps to one subclass, which receives the decoded
                // operands in native order.
                switch (op)
                {
                    case Expression.Operator.H_OPERATOR_NORMAL: return new NormalDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_LOGNORMAL: return new LogNormalDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_BETA: return new BetaDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_GAMMA: return new GammaDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_EXPONENTIAL: return new ExponentialDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_WEIBULL: return new WeibullDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_UNIFORM: return new UniformDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_TRIANGULAR: return new TriangularDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_PERT: return new PERTDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_BINOMIAL: return new BinomialDistribution(gen_expressionlist);
                    // Poisson, NoisyOr, Min, Max and Or are built through their public list
                    // constructor, which copies gen_expressionlist into a new list.
                    case Expression.Operator.H_OPERATOR_POISSON: return new PoissonDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_NEGATIVEBINOMIAL: return new NegativeBinomialDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_GEOMETRIC: return new GeometricDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_DISTRIBUTION: return new DistributionDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_NOISYOR: return new NoisyOrDistribution(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_TRUNCATE: return new TruncateExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_AGGREGATE: return new AggregateExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_PROBABILITY: return new ProbabilityExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_VARIANCE: return new VarianceExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_QUANTILE: return new QuantileExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_MIN: return new MinExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_MAX: return new MaxExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_LOG: return new LogExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_LOG2: return new Log2Expression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_LOG10: return new Log10Expression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_EXP: return new ExpExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_SIN: return new SinExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_COS: return new CosExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_TAN: return new TanExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_SINH: return new SinhExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_COSH: return new CoshExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_TANH: return new TanhExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_SQRT: return new SqrtExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_ABS: return new AbsExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_FLOOR: return new FloorExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_CEIL: return new CeilExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_MOD: return new ModExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_IF: return new IfExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_AND: return new AndExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_OR: return new OrExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_NOT: return new NotExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_ADD: return new AddExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_SUBTRACT: return new SubtractExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_MULTIPLY: return new MultiplyExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_DIVIDE: return new DivideExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_POWER: return new PowerExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_NEGATE: return new NegateExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_STATE_INDEX: return new StateIndexExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_EQUALS: return new EqualsExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_LESS_THAN: return new LessThanExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_GREATER_THAN: return new GreaterThanExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_NOT_EQUALS: return new NotEqualsExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_LESS_THAN_OR_EQUALS: return new LessThanOrEqualsExpression(gen_expressionlist);
                    case Expression.Operator.H_OPERATOR_GREATER_THAN_OR_EQUALS: return new GreaterThanOrEqualsExpression(gen_expressionlist);
                    // Any composite operator without a case above throws ExceptionError.
                    default: throw new ExceptionError();
                }
            }

            // Only boolean, node, label and number leaves are decoded; H_OPERATOR_ERROR and every
            // other code fall to the default and throw.
            switch (op)
            {
                case Expression.Operator.H_OPERATOR_BOOLEAN:
                    // CheckBoolean turns the native result into a bool, as for the composite test
                    // above.
                    return new BooleanExpression(ExceptionIxsazo.CheckBoolean(hcs_C.h_expression_get_boolean(hcs_ptr)));
                case Expression.Operator.H_OPERATOR_NODE:
                    return new NodeExpression(Node.hcs_Convert(hcs_C.h_expression_get_node(hcs_ptr)));
                case Expression.Operator.H_OPERATOR_LABEL:
                    // CheckString converts the native label text into a managed string.
                    return new LabelExpression(ExceptionIxsazo.CheckString(hcs_C.h_expression_get_label(hcs_ptr)));
                case Expression.Operator.H_OPERATOR_NUMBER:
                    // A double has no null value to test, so the error check runs as a separate
                    // ThrowException call after the read.
                    double hcs_number = hcs_C.h_expression_get_number(hcs_ptr);
                    ExceptionIxsazo.ThrowException();
                    return new NumberExpression(hcs_number);
                default: throw new ExceptionError();
            }
        }

        /// <summary>
        /// Walks the native array by index until the first null entry, which marks its end. For two
        /// operands, indices 0 and 1 give expressions and index 2 gives null, so two elements are
        /// added. If the first entry is null, the result is an empty list. Each element goes back
        /// through hcs_ToManaged, so nested operands are converted depth first.
        /// </summary>
        internal static unsafe ExpressionList hcs_ToManagedList(void** hcs_listptr)
        {
            ExpressionList res = new ExpressionList();
            int n = 0;
            void* hcs_exprptr = hcs_C._h_expression_get_from_list(hcs_listptr, n);
            while (hcs_exprptr != null)
            {
                // hcs_ToManaged never returns null for a non-null pointer, so the list holds no
                // null entries.
                Expression expr = hcs_ToManaged(hcs_exprptr);
                res.Add(expr);
                n++;
                hcs_exprptr = hcs_C._h_expression_get_from_list(hcs_listptr, n);
            }
            return res;
        }

        /// <summary>
        /// Creates a new native expression equal to this managed one; the caller owns the pointer
        /// and must free it with h_expression_delete, as ExpressionToString does.
        /// </summary>
        internal abstract unsafe void* hcs_ToNative();

        public abstract Operator GetOperator();

        /// <summary>
        /// Builds a temporary native copy only to format it, so every call converts the whole tree
        /// again.
        /// </summary>
        public unsafe string ExpressionToString()
        {
            void* hcs_ptr = hcs_ToNative();
            try
            {
                return ExceptionIxsazo.CheckStringAndFree(hcs_C.h_expression_to_string(hcs_ptr));
            }
            finally
            {
                // The finally block frees the temporary native copy even if the string conversion
                // throws.
                hcs_C.h_expression_delete(hcs_ptr);
            }
        }

        /// <summary>
        /// Parses text against a model and returns a managed tree. The listener is reachable
        /// through its registration only while h_string_parse_expression runs.
        /// </summary>
        public static unsafe Expression StringToExpression(string expression, Model model, ParseListener parseListener)
        {
            // All three arguments are required; a null in any of them fails here, so the Length
            // access below never sees null.
            ExceptionIxsazo.ThrowArgumentIsNull((expression == null || model == null || parseListener == null));
            // An empty string is rejected with ExceptionUsage and the hcs_string_is_empty message
            // instead of being passed to the parser.
            if (expression.Length < 1) throw new ExceptionUsage(hcs_HAPIConstants.hcs_string_is_empty);
            // The listener is wrapped and registered to get an integer id; that id, cast to a
            // pointer, is passed as the context alongside hcs_error_handler.
            int hcs_id = hcs_CSCallback.hcs_Manager.hcs_NewRef(new hcs_CSCallback.hcs_HObject(parseListener, null));
            void* hcs_exprPtr = hcs_C.h_string_parse_expression(hcs_C.UTF8(expression), model.hcs_myPointer(), hcs_C.hcs_error_handler, (void*)hcs_id);
            // The registration is removed right after parsing and before the result is checked, so
            // a failed parse does not leave the listener registered.
            hcs_CSCallback.hcs_Manager.hcs_DeleteHObject(hcs_id);
            ExceptionIxsazo.ThrowIfNull(hcs_exprPtr);
            try
            {
                // The managed tree is built from the native result, which is deleted in finally
                // whether or not the conversion throws.
                return hcs_ToManaged(hcs_exprPtr);
            }
            finally
            {
                hcs_C.h_expression_delete(hcs_exprPtr);
            }
        }

        /// <summary>
        /// hcs_ToManaged casts native integers straight to these values, so each must equal its
        /// native code. Distribution and function operators are composite, while NUMBER, LABEL,
        /// NODE and BOOLEAN are leaves.
        /// </summary>
        public enum Operator
        {
            H_OPERATOR_NORMAL = 60,   // Normal (Gaussian) distribution
            H_OPERATOR_LOGNORMAL = 61,   // LogNormal distribution
            H_OPERATOR_BETA = 62,   // Beta distribution
            H_OPERATOR_GAMMA = 63,   // Gamma distribution
            H_OPERATOR_EXPONENTIAL = 64,   // Exponential distribution
            H_OPERATOR_WEIBULL = 65,   // Weibull distribution
            H_OPERATOR_UNIFORM = 66,         // Uniform distribution
            H_OPERATOR_TRIANGULAR = 67,      // Triangular distribution
            H_OPERATOR_PERT = 68,   // PERT distribution
            H_OPERATOR_BINOMIAL = 69,   // Binomial distribution
            H_OPERATOR_POISSON = 70,   // Poisson distribution
            H_OPERATOR_NEGATIVEBINOMIAL = 71,   // Negativ binomial distribution
            H_OPERATOR_GEOMETRIC = 72,   // Geometric distribution
            H_OPERATOR_DISTRIBUTION = 73,   // Discrete distribution
            H_OPERATOR_NOISYOR = 74,   // NoisyOR distribution
            H_OPERATOR_TRUNCATE = 75,   // Truncate the given distribution
            H_OPERATOR_AGGREGATE = 76,       // Aggregate distribution
            H_OPERATOR_PROBABILITY = 77,         // The probability operator
            H_OPERATOR_VARIANCE = 78,            // The variance operator
            H_OPERATOR_QUANTILE = 79,            // The quantile operator
            H_OPERATOR_MIN = 80,            // Minimum operator
            H_OPERATOR_MAX = 81,            // Maximum operator
            H_OPERATOR_LOG = 82,            // Natural logarithm operator
            H_OPERATOR_LOG2 = 83,           // Binary logarithm operator
            H_OPERATOR_LOG10 = 84,           // Decadic logarithm operator
            H_OPERATOR_EXP = 85,            // Exponential operator
            H_OPERATOR_SIN = 86,                 // Sinus operator
            H_OPERATOR_COS = 87,                 // Cosinus operator
            H_OPERATOR_TAN = 88,                 // Tangens operator
            H_OPERATOR_SINH = 89,           // Hyperbolic sinus operator
            H_OPERATOR_COSH = 90,           // Hyperbolic cosinus operator
            H_OPERATOR_TANH = 91,           // Hyperbolic Tangens operator
            H_OPERATOR_SQRT = 92,           // Square root operator
            H_OPERATOR_ABS = 93,            // Absolute value operator
            H_OPERATOR_FLOOR = 94,          // Lower integer by rounding operator
            H_OPERATOR_CEIL = 95,           // Higher integer round off operator
            H_OPERATOR_MOD = 96,            // Compute the remainder when dividing the first argument by the second. The sign is the same as that of the first operand
            H_OPERATOR_IF = 97,             // Conditional expression (if)
            H_OPERATOR_AND = 98,            // Logical and operator
            H_OPERATOR_OR = 99,             // Logical or operator
            H_OPERATOR_NOT = 100,           // Logical not operator
            H_OPERATOR_ADD = 101,                // Arithmatic addition operator
            H_OPERATOR_SUBTRACT = 102,       // Artihmatic subtraction operator
            H_OPERATOR_MULTIPLY = 103,       // Arithmatic multiply operator
            H_OPERATOR_DIVIDE = 104,         // Arithmatic divide operator
            H_OPERATOR_POWER = 105,          // Arithmatic power operator
            H_OPERATOR_NEGATE = 106,         // Negate operator
            H_OPERATOR_STATE_INDEX = 107,            // State index operator
            H_OPERATOR_EQUALS = 108,         // Equals operator
            H_OPERATOR_LESS_THAN = 109,      // Less than operator
            H_OPERATOR_GREATER_THAN = 110,      // Greater than operator
            H_OPERATOR_NOT_EQUALS = 111,     // Not Equals operator
            H_OPERATOR_LESS_THAN_OR_EQUALS = 112,    // Less than or equals operator
            H_OPERATOR_GREATER_THAN_OR_EQUALS = 113, // Greater than or equals operator
            H_OPERATOR_NUMBER = 114,         // This operator indicates a simple number
            H_OPERATOR_LABEL = 115,          // This operator indicates a label
            H_OPERATOR_NODE = 116,           // This operator indicates a node
            H_OPERATOR_BOOLEAN = 117,         // This operator indicates a boolean variable
            H_OPERATOR_ERROR = 118,               // This operator indicates a error expression
        }
    }
}
