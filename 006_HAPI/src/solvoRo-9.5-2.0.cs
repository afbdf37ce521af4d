/*
 * Exposes native-library objects to .NET and COM callers through thin managed wrappers. Table
 * holds a native handle and forwards each call through hhh9526.hhh11629, converting index and size
 * values with hhh13784.prune and routing native results through ExceptionIxsazo. Table's native
 * calls all take their pointer from hhh5947, which throws once the wrapped object is no longer
 * alive. UtilityNode forwards to the same native layer through members of its Node base, and the
 * expression classes only pack their arguments into an ExpressionList for CompositeExpression and
 * report a fixed operator. The hhh10935 namespace adds two delegate types and a set of integer
 * enumerations.
 */
using System;
using System.Runtime.InteropServices;
using hhh10935;

namespace HAPI {
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual),
     System.Runtime.InteropServices.Guid("666dff3f-fd57-bb31-ae0d-0835d68fa91e")]
    public class Table {
        /// <summary>
        /// Holder for the native handle, created in the constructor with this wrapper and the
        /// handle; hhh14935 reports whether the object is alive and hhh16133 yields the raw
        /// pointer.
        /// </summary>
        internal hhh13856 hhh8016;

        /// <summary>
        /// Gives every native call its pointer, but throws ExceptionObjectNotAlive first when the
        /// holder reports the object is not alive, so a dead table fails in managed code instead of
        /// reaching the native layer.
        /// </summary>
        internal unsafe void* hhh5947() {
            void* pointer;
            bool alive = hhh8016.hhh14935();
            if (!alive) {
                throw new ExceptionObjectNotAlive();
            }
            pointer = hhh8016.hhh16133();
            return pointer;
        }

        /// <summary>
        /// Runs the same liveness check as hhh5947 without throwing, so callers can test a table
        /// before calling members that would throw.
        /// </summary>
        public bool IsAlive() {
            bool alive = hhh8016.hhh14935();
            return alive;
        }

        /// <summary>
        /// hhh8016 must be assigned before hhh5947 is called on the next line, because hhh5947
        /// reads it; swapping the two statements would throw a NullReferenceException.
        /// </summary>
        private unsafe Table(void* nativeHandle) {
            hhh8016 = new hhh13856(this, nativeHandle);
            hhh9526.hhh11629.hhh9099(hhh5947(), hhh13318.hhh11774(hhh8016));
        }

        /// <summary>
        /// Factory for wrappers: a null handle throws, and a lookup result of -1 means no wrapper
        /// is recorded for the handle, so a new Table is built (its constructor records it). Any
        /// other index fetches the recorded object and casts it, so a handle seen before yields the
        /// existing wrapper rather than a second one.
        /// </summary>
        internal static unsafe Table hhh7856(void* nativeHandle) {
            ExceptionIxsazo.ThrowIfNull(nativeHandle);
            Table table = null;
            int index = hhh9526.hhh11629.hhh11633(nativeHandle);
            Table result;
            bool registered = !(index == -1);
            if (!registered) {
                table = new Table(nativeHandle);
            } else {
                table = (Table)hhh13318.hhh13626(index).hhh17402();
            }
            result = table;
            return result;
        }

        /// <summary>
        /// The native call's result is handed straight to ExceptionIxsazo.ThrowException, so a
        /// failed delete surfaces as an exception from this method.
        /// </summary>
        public unsafe void Delete() {
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh14312(hhh5947()));
        }

        /// <summary>
        /// Both nodes must be non-null; for example a null node2 sets anyNull to true and
        /// ThrowArgumentIsNull is given true before any native work.
        /// </summary>
        public unsafe double GetCovariance(int i, ContinuousChanceNode node1, ContinuousChanceNode node2) {
            bool anyNull;
            if (node1 != null) {
                anyNull = node2 == null;
            } else {
                anyNull = true;
            }
            ExceptionIxsazo.ThrowArgumentIsNull(anyNull);
            double result;
            // Arguments are evaluated left to right: the table pointer, then prune(i), which
            // throws ExceptionUsage for a negative i such as -1, then each node's pointer, which
            // throws if that node is not alive.
            double covariance = hhh9526.hhh11629.hhh6834(hhh5947(), hhh13784.prune(i), node1.hhh5947(), node2.hhh5947());
            ExceptionIxsazo.ThrowException();
            result = covariance;
            return result;
        }

        /// <summary>
        /// The native size is unsigned; prune turns it into an int and throws ExceptionUsage for
        /// any size above 2147483647 instead of letting it wrap to a negative number.
        /// </summary>
        public int GetSize() {
            int size = hhh13784.prune(GetSizeNative());
            return size;
        }

        /// <summary>
        /// Shared by GetSize and the data accessors, so all of them bound indexes by the same
        /// native size.
        /// </summary>
        private unsafe uint GetSizeNative() {
            uint size = hhh9526.hhh11629.hhh14595(hhh5947());
            ExceptionIxsazo.ThrowIfUnderZero(size);
            uint result = size;
            return result;
        }

        /// <summary>
        /// Reads one entry from the table's native float array. With a size of 4, index 3 reads the
        /// fourth float, index 4 fails the position &lt; size test and throws ExceptionUsage, and
        /// index -1 is rejected earlier by prune.
        /// </summary>
        public unsafe float GetDataItem(int index) {
            uint position;
            float item;
            float* data;
            bool inRange;
            uint size = GetSizeNative();
            position = hhh13784.prune(index);
            inRange = position < size;
            if (!inRange) {
                throw new ExceptionUsage(hhh11957.hhh7791);
            }
            // The data pointer is fetched only after the bounds check, and the error check after
            // it runs before the pointer is dereferenced.
            data = hhh9526.hhh11629.hhh7223(hhh5947());
            ExceptionIxsazo.ThrowException();
            // Plain pointer arithmetic with no further checking; the position < size test above is
            // the only thing keeping this read inside the array.
            item = (*(data + position));
            return item;
        }

        /// <summary>
        /// A null node throws before the native call; a negative i throws from prune.
        /// </summary>
        public unsafe double GetMean(int i, ContinuousChanceNode node) {
            ExceptionIxsazo.ThrowArgumentIsNull(node);
            double result;
            double mean = hhh9526.hhh11629.hhh16695(hhh5947(), hhh13784.prune(i), node.hhh5947());
            ExceptionIxsazo.ThrowException();
            result = mean;
            return result;
        }

        /// <summary>
        /// Each call builds a new NodeList around the native result.
        /// </summary>
        public unsafe NodeList GetNodes() {
            NodeList nodes = new NodeList(hhh9526.hhh11629.hhh12356(hhh5947()));
            return nodes;
        }

        /// <summary>
        /// Same checks as GetMean: a null node or negative i throws before the variance is
        /// requested.
        /// </summary>
        public unsafe double GetVariance(int i, ContinuousChanceNode node) {
            ExceptionIxsazo.ThrowArgumentIsNull(node);
            double result;
            double variance = hhh9526.hhh11629.hhh13144(hhh5947(), hhh13784.prune(i), node.hhh5947());
            ExceptionIxsazo.ThrowException();
            result = variance;
            return result;
        }

        /// <summary>
        /// The list must be non-null; its native form from hhh12847 goes to the native call, whose
        /// result is passed to ThrowException.
        /// </summary>
        public unsafe void ReorderNodes(NodeList nodes) {
            ExceptionIxsazo.ThrowArgumentIsNull(nodes);
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh16073(hhh5947(), nodes.hhh12847()));
        }

        /// <summary>
        /// Uses the same bounds rule as GetDataItem, then stores directly into native memory.
        /// </summary>
        public unsafe void SetDataItem(int index, float value) {
            uint position;
            float* data;
            bool inRange;
            uint size = GetSizeNative();
            position = hhh13784.prune(index);
            inRange = position < size;
            if (!inRange) {
                throw new ExceptionUsage(hhh11957.hhh7791);
            }
            data = hhh9526.hhh11629.hhh7223(hhh5947());
            ExceptionIxsazo.ThrowException();
            (*(data + position) = value);
            // This native call is made after the store, every time a value has been written.
            hhh9526.hhh11629.hhh16842(hhh5947());
        }

        /// <summary>
        /// No index check is needed because the loop runs from 0 to size - 1; with a size of 0
        /// nothing is written, but the closing native call still runs.
        /// </summary>
        public unsafe void SetAllDataItems(float value) {
            float* data;
            uint size = GetSizeNative();
            data = hhh9526.hhh11629.hhh7223(hhh5947());
            ExceptionIxsazo.ThrowException();
            for (uint position = 0; position < size; position++) {
                (*(data + position) = value);
            }
            hhh9526.hhh11629.hhh16842(hhh5947());
        }

        /// <summary>
        /// The native count goes through prune, so values above 2147483647 throw ExceptionUsage.
        /// </summary>
        public unsafe int GetCGSize() {
            int result;
            uint size = hhh9526.hhh11629.hhh10148(hhh5947());
            ExceptionIxsazo.ThrowException();
            result = hhh13784.prune(size);
            return result;
        }

        /// <summary>
        /// x and y are passed through unchanged; no check on their order is made here.
        /// </summary>
        public unsafe double ComputeProbabilityOfInterval(double x, double y) {
            double result;
            double probability = hhh9526.hhh11629.hhh6254(hhh5947(), x, y);
            ExceptionIxsazo.ThrowException();
            result = probability;
            return result;
        }
    }

    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual),
     System.Runtime.InteropServices.Guid("ee0986e8-0af5-3185-9cb1-d4f125c82719")]
    public class TanhExpression : CompositeExpression {
        /// <summary>
        /// Accepts a prepared argument list or a single expression, which is wrapped in a
        /// one-element list.
        /// </summary>
        internal TanhExpression(ExpressionList arguments) : base(arguments) {}

        internal TanhExpression(Expression argument) : base(new ExpressionList(argument)) {}

        /// <summary>
        /// The operator is fixed, whatever arguments were supplied.
        /// </summary>
        public override Expression.Operator GetOperator() {
            Expression.Operator op = Expression.Operator.H_OPERATOR_TANH;
            return op;
        }
    }

    [System.Runtime.InteropServices.Guid("98320535-fd75-d64d-4f87-4248cb1e5543"),
     System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    public class VarianceExpression : CompositeExpression {
        /// <summary>
        /// A node is first wrapped in a NodeExpression so it can stand as the single argument.
        /// </summary>
        internal VarianceExpression(Node node) : base(new ExpressionList(new NodeExpression(node))) {}

        internal VarianceExpression(ExpressionList arguments) : base(arguments) {}

        public override Expression.Operator GetOperator() {
            Expression.Operator op = Expression.Operator.H_OPERATOR_VARIANCE;
            return op;
        }
    }

    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual),
     System.Runtime.InteropServices.Guid("ce97dac8-7ac6-69b6-dc28-ea38fabc6e16")]
    public class TriangularDistribution : CompositeExpression {
        /// <summary>
        /// The argument order min, mode, max is kept as given in the list.
        /// </summary>
        internal TriangularDistribution(Expression min, Expression mode, Expression max) : base(new ExpressionList(
                                                                                                    min,
                                                                                                    mode, max)) {}

        internal TriangularDistribution(ExpressionList arguments) : base(arguments) {}

        public override Expression.Operator GetOperator() {
            Expression.Operator op = Expression.Operator.H_OPERATOR_TRIANGULAR;
            return op;
        }
    }

    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual),
     System.Runtime.InteropServices.Guid("6950d655-b809-4c40-dd78-efe5ff859445")]
    public class TruncateExpression : CompositeExpression {
        internal TruncateExpression(ExpressionList arguments) : base(arguments) {}

        /// <summary>
        /// The three-argument form places the distribution between its low and high bounds in the
        /// list.
        /// </summary>
        internal TruncateExpression(Expression low, Expression distribution, Expression high) : base(
            new ExpressionList(low, distribution, high)) {}

        /// <summary>
        /// The two-argument form passes its expressions in the order given.
        /// </summary>
        internal TruncateExpression(Expression a, Expression b) : base(new ExpressionList(a, b)) {}

        public override Expression.Operator GetOperator() {
            Expression.Operator op = Expression.Operator.H_OPERATOR_TRUNCATE;
            return op;
        }
    }

    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual),
     System.Runtime.InteropServices.Guid("e781f37d-7130-335c-a9f0-9386061750bb")]
    public class UniformDistribution : CompositeExpression {
        internal UniformDistribution(ExpressionList arguments) : base(arguments) {}

        /// <summary>
        /// Two expressions are packed in the order given.
        /// </summary>
        internal UniformDistribution(Expression a, Expression b) : base(new ExpressionList(a, b)) {}

        public override Expression.Operator GetOperator() {
            Expression.Operator op = Expression.Operator.H_OPERATOR_UNIFORM;
            return op;
        }
    }

    [System.Runtime.InteropServices.Guid("491782dc-df22-63e0-0a5e-964227b7c4fa"),
     System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    public class UtilityNode : Node {
        /// <summary>
        /// Passes the owning model and three fixed enum values to the Node base; by the definitions
        /// below these are 9, -1 and 30.
        /// </summary>
        internal UtilityNode(NetworkModel belongsTo) : base(
            belongsTo, hhh9916.hhh13137.hhh8478, hhh9916.hhh10629.hhh7213, hhh9916.hhh9736.hhh13587) {}

        internal unsafe UtilityNode(void* nativeHandle) : base(nativeHandle) {}

        public override Node.Category GetCategory() {
            Node.Category category = Node.Category.H_CATEGORY_UTILITY;
            return category;
        }

        /// <summary>
        /// Reports discrete regardless of the table contents.
        /// </summary>
        public override Node.Kind GetKind() {
            Node.Kind kind = Node.Kind.H_KIND_DISCRETE;
            return kind;
        }

        public unsafe void GenerateTable() {
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh9681(hhh5947()));
        }

        public unsafe float GetExpectedUtility() {
            // The second native argument is always 0 here.
            float utility = hhh9526.hhh11629.hhh16150(hhh5947(), 0);
            // Each utility getter in this class passes its native result through ThrowIfUnderZero
            // before returning it.
            ExceptionIxsazo.ThrowIfUnderZero(utility);
            float result = utility;
            return result;
        }

        public unsafe float GetVarianceOfUtility() {
            float variance = hhh9526.hhh11629.hhh15959(hhh5947());
            ExceptionIxsazo.ThrowIfUnderZero(variance);
            float result = variance;
            return result;
        }

        public unsafe float GetMinUtility() {
            float utility = hhh9526.hhh11629.hhh12191(hhh5947());
            ExceptionIxsazo.ThrowIfUnderZero(utility);
            float result = utility;
            return result;
        }

        public unsafe float GetMaxUtility() {
            float utility = hhh9526.hhh11629.hhh11067(hhh5947());
            ExceptionIxsazo.ThrowIfUnderZero(utility);
            float result = utility;
            return result;
        }

        public unsafe float GetSampledUtility() {
            float utility = hhh9526.hhh11629.hhh17386(hhh5947());
            ExceptionIxsazo.ThrowIfUnderZero(utility);
            float result = utility;
            return result;
        }
    }

    [System.Runtime.InteropServices.Guid("0872e204-9fb6-1355-a868-48414a952d3b")]
    public interface ClassParseListener : ParseListener {
        void InsertClass(string className, ClassCollection cc);
    }

    [System.Runtime.InteropServices.Guid("c19434fe-e751-25f6-0804-ecb2e75a912d")]
    public interface NumericDiscreteNode {
        /// <summary>
        /// Maps between numeric values and state indexes of a discrete node; GetQuantile takes a
        /// probability.
        /// </summary>
        int GetStateIndex(double value);

        double GetStateValue(int s);

        void SetStateValue(int s, double v);

        double GetQuantile(double probability);
    }

    [System.Runtime.InteropServices.Guid("ada60f0a-41b0-d207-cc2f-e1c6b4017e6c")]
    public interface ParseListener {
        /// <summary>
        /// Receives a position and message for each parse error reported.
        /// </summary>
        void ParseError(int position, string msg);
    }

    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual),
     System.Runtime.InteropServices.Guid("d3ef40ad-8455-3307-8810-0c568c0093ef")]
    public class TanExpression : CompositeExpression {
        internal TanExpression(ExpressionList arguments) : base(arguments) {}

        internal TanExpression(Expression argument) : base(new ExpressionList(argument)) {}

        public override Expression.Operator GetOperator() {
            Expression.Operator op = Expression.Operator.H_OPERATOR_TAN;
            return op;
        }
    }

    /// <summary>
    /// Converts between signed and unsigned 32-bit values at the native boundary, throwing
    /// ExceptionUsage whenever the value does not fit the target type.
    /// </summary>
    internal class hhh13784 {

        /// <summary>
        /// Accepts 0 through 2147483647; for example 5u gives 5, while 2147483648u throws instead
        /// of becoming -2147483648.
        /// </summary>
        public static int prune(uint i) {
            int result;
            bool valid = i <= 2147483647;
            if (!valid) {
                throw new ExceptionUsage(hhh11957.hhh14976);
            }
            result = (int)i;
            return result;
        }

        /// <summary>
        /// Accepts any non-negative int; 0 gives 0u and -1 throws instead of becoming 4294967295.
        /// </summary>
        public static uint prune(int i) {
            uint result;
            bool valid = i >= 0;
            if (!valid) {
                throw new ExceptionUsage(hhh11957.hhh14976);
            }
            result = (uint)i;
            return result;
        }
    }

    [System.Runtime.InteropServices.Guid("4195daf9-0bcf-a5d7-a1e0-92a8e141161b"),
     System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    public class WeibullDistribution : CompositeExpression {
        internal WeibullDistribution(ExpressionList arguments) : base(arguments) {}

        /// <summary>
        /// Shape and scale alone, or with a location as a third argument; the order shape, scale,
        /// location is kept.
        /// </summary>
        internal WeibullDistribution(Expression shape, Expression scale) : base(new ExpressionList(shape, scale)) {}

        internal WeibullDistribution(Expression shape, Expression scale, Expression location) : base(
            new ExpressionList(shape, scale, location)) {}

        public override Expression.Operator GetOperator() {
            Expression.Operator op = Expression.Operator.H_OPERATOR_WEIBULL;
            return op;
        }
    }
}

namespace hhh10935 {

    internal unsafe delegate void hhh10155(string text, void* data);

    internal delegate void hhh6383(uint code, string message);

    /// <summary>
    /// Each enum below is built by chaining + 1 from its first member, so inserting or removing a
    /// member shifts the value of every member after it.
    /// </summary>
    internal static class hhh9916 {

        /// <summary>
        /// hhh16158 is 0, hhh9146 and hhh7213 are both -1, hhh8368 is -2 and hhh16115 is 1.
        /// </summary>
        public enum hhh10629 {
            hhh16158 = 0,
            hhh9146 = hhh16158 - 1,
            hhh7213 = hhh9146,
            hhh8368 = hhh7213 - 1,
            hhh16115 = hhh16158 + 1
        }

        /// <summary>
        /// Values run consecutively from 60 through 118.
        /// </summary>
        public enum hhh12642 {
            hhh8728 = 60,
            hhh6321 = hhh8728 + 1,
            hhh14111 = hhh6321 + 1,
            hhh14138 = hhh14111 + 1,
            hhh9659 = hhh14138 + 1,
            hhh12387 = hhh9659 + 1,
            hhh14467 = hhh12387 + 1,
            hhh11535 = hhh14467 + 1,
            hhh9592 = hhh11535 + 1,
            hhh8193 = hhh9592 + 1,
            hhh8237 = hhh8193 + 1,
            hhh10777 = hhh8237 + 1,
            hhh12828 = hhh10777 + 1,
            hhh8262 = hhh12828 + 1,
            hhh10509 = hhh8262 + 1,
            hhh6818 = hhh10509 + 1,
            hhh13906 = hhh6818 + 1,
            hhh16456 = hhh13906 + 1,
            hhh14126 = hhh16456 + 1,
            hhh11106 = hhh14126 + 1,
            hhh13835 = hhh11106 + 1,
            hhh13888 = hhh13835 + 1,
            hhh8756 = hhh13888 + 1,
            hhh8586 = hhh8756 + 1,
            hhh12705 = hhh8586 + 1,
            hhh6534 = hhh12705 + 1,
            hhh15971 = hhh6534 + 1,
            hhh13499 = hhh15971 + 1,
            hhh9196 = hhh13499 + 1,
            hhh12270 = hhh9196 + 1,
            hhh9880 = hhh12270 + 1,
            hhh6390 = hhh9880 + 1,
            hhh11754 = hhh6390 + 1,
            hhh11867 = hhh11754 + 1,
            hhh14373 = hhh11867 + 1,
            hhh13475 = hhh14373 + 1,
            hhh10421 = hhh13475 + 1,
            hhh11319 = hhh10421 + 1,
            hhh12418 = hhh11319 + 1,
            hhh5925 = hhh12418 + 1,
            hhh9976 = hhh5925 + 1,
            hhh12123 = hhh9976 + 1,
            hhh12868 = hhh12123 + 1,
            hhh16620 = hhh12868 + 1,
            hhh12876 = hhh16620 + 1,
            hhh15513 = hhh12876 + 1,
            hhh17520 = hhh15513 + 1,
            hhh17632 = hhh17520 + 1,
            hhh10844 = hhh17632 + 1,
            hhh10392 = hhh10844 + 1,
            hhh6574 = hhh10392 + 1,
            hhh12733 = hhh6574 + 1,
            hhh9347 = hhh12733 + 1,
            hhh9160 = hhh9347 + 1,
            hhh13896 = hhh9160 + 1,
            hhh13636 = hhh13896 + 1,
            hhh6490 = hhh13636 + 1,
            hhh7493 = hhh6490 + 1,
            hhh9435 = hhh7493 + 1
        }

        /// <summary>
        /// Values run consecutively from 0 through 47.
        /// </summary>
        public enum hhh12761 {
            hhh8465 = 0,
            hhh6943 = hhh8465 + 1,
            hhh15675 = hhh6943 + 1,
            hhh6122 = hhh15675 + 1,
            hhh10334 = hhh6122 + 1,
            hhh6104 = hhh10334 + 1,
            hhh16488 = hhh6104 + 1,
            hhh7121 = hhh16488 + 1,
            hhh8610 = hhh7121 + 1,
            hhh16181 = hhh8610 + 1,
            hhh12349 = hhh16181 + 1,
            hhh17140 = hhh12349 + 1,
            hhh13711 = hhh17140 + 1,
            hhh13105 = hhh13711 + 1,
            hhh15055 = hhh13105 + 1,
            hhh10543 = hhh15055 + 1,
            hhh12182 = hhh10543 + 1,
            hhh15554 = hhh12182 + 1,
            hhh6464 = hhh15554 + 1,
            hhh16567 = hhh6464 + 1,
            hhh8993 = hhh16567 + 1,
            hhh15051 = hhh8993 + 1,
            hhh16464 = hhh15051 + 1,
            hhh14655 = hhh16464 + 1,
            hhh6901 = hhh14655 + 1,
            hhh16740 = hhh6901 + 1,
            hhh9832 = hhh16740 + 1,
            hhh6650 = hhh9832 + 1,
            hhh14795 = hhh6650 + 1,
            hhh10659 = hhh14795 + 1,
            hhh7506 = hhh10659 + 1,
            hhh13814 = hhh7506 + 1,
            hhh16675 = hhh13814 + 1,
            hhh13233 = hhh16675 + 1,
            hhh15700 = hhh13233 + 1,
            hhh15307 = hhh15700 + 1,
            hhh5835 = hhh15307 + 1,
            hhh8337 = hhh5835 + 1,
            hhh14129 = hhh8337 + 1,
            hhh9131 = hhh14129 + 1,
            hhh14640 = hhh9131 + 1,
            hhh15199 = hhh14640 + 1,
            hhh15742 = hhh15199 + 1,
            hhh11553 = hhh15742 + 1,
            hhh11304 = hhh11553 + 1,
            hhh7842 = hhh11304 + 1,
            hhh14012 = hhh7842 + 1,
            hhh13628 = hhh14012 + 1
        }

        /// <summary>
        /// hhh7910 is -1; the rest run from 5 through 9, so hhh8478 is 9.
        /// </summary>
        public enum hhh13137 {
            hhh7910 = -1,
            hhh7090 = 5,
            hhh15398 = hhh7090 + 1,
            hhh15142 = hhh15398 + 1,
            hhh16593 = hhh15142 + 1,
            hhh8478 = hhh16593 + 1
        }

        /// <summary>
        /// Same member names and values as hhh12761, 0 through 47.
        /// </summary>
        public enum hhh14831 {
            hhh8465 = 0,
            hhh6943 = hhh8465 + 1,
            hhh15675 = hhh6943 + 1,
            hhh6122 = hhh15675 + 1,
            hhh10334 = hhh6122 + 1,
            hhh6104 = hhh10334 + 1,
            hhh16488 = hhh6104 + 1,
            hhh7121 = hhh16488 + 1,
            hhh8610 = hhh7121 + 1,
            hhh16181 = hhh8610 + 1,
            hhh12349 = hhh16181 + 1,
            hhh17140 = hhh12349 + 1,
            hhh13711 = hhh17140 + 1,
            hhh13105 = hhh13711 + 1,
            hhh15055 = hhh13105 + 1,
            hhh10543 = hhh15055 + 1,
            hhh12182 = hhh10543 + 1,
            hhh15554 = hhh12182 + 1,
            hhh6464 = hhh15554 + 1,
            hhh16567 = hhh6464 + 1,
            hhh8993 = hhh16567 + 1,
            hhh15051 = hhh8993 + 1,
            hhh16464 = hhh15051 + 1,
            hhh14655 = hhh16464 + 1,
            hhh6901 = hhh14655 + 1,
            hhh16740 = hhh6901 + 1,
            hhh9832 = hhh16740 + 1,
            hhh6650 = hhh9832 + 1,
            hhh14795 = hhh6650 + 1,
            hhh10659 = hhh14795 + 1,
            hhh7506 = hhh10659 + 1,
            hhh13814 = hhh7506 + 1,
            hhh16675 = hhh13814 + 1,
            hhh13233 = hhh16675 + 1,
            hhh15700 = hhh13233 + 1,
            hhh15307 = hhh15700 + 1,
            hhh5835 = hhh15307 + 1,
            hhh8337 = hhh5835 + 1,
            hhh14129 = hhh8337 + 1,
            hhh9131 = hhh14129 + 1,
            hhh14640 = hhh9131 + 1,
            hhh15199 = hhh14640 + 1,
            hhh15742 = hhh15199 + 1,
            hhh11553 = hhh15742 + 1,
            hhh11304 = hhh11553 + 1,
            hhh7842 = hhh11304 + 1,
            hhh14012 = hhh7842 + 1,
            hhh13628 = hhh14012 + 1
        }

        /// <summary>
        /// Values 20 and 21.
        /// </summary>
        public enum hhh16137 {
            hhh12708 = 20,
            hhh7729 = hhh12708 + 1
        }

        /// <summary>
        /// Values 10 through 12.
        /// </summary>
        public enum hhh16835 {
            hhh11121 = 10,
            hhh6246 = hhh11121 + 1,
            hhh14913 = hhh6246 + 1
        }

        /// <summary>
        /// Values 15 through 20.
        /// </summary>
        public enum hhh17081 {
            hhh10020 = 15,
            hhh13089 = hhh10020 + 1,
            hhh7767 = hhh13089 + 1,
            hhh11936 = hhh7767 + 1,
            hhh12002 = hhh11936 + 1,
            hhh12587 = hhh12002 + 1
        }

        /// <summary>
        /// Values 100 through 107.
        /// </summary>
        public enum hhh7949 {
            hhh10382 = 100,
            hhh17378 = hhh10382 + 1,
            hhh12370 = hhh17378 + 1,
            hhh11801 = hhh12370 + 1,
            hhh14663 = hhh11801 + 1,
            hhh11604 = hhh14663 + 1,
            hhh7379 = hhh11604 + 1,
            hhh14273 = hhh7379 + 1
        }

        /// <summary>
        /// Values 30 through 34, so hhh13587 is 30.
        /// </summary>
        public enum hhh9736 {
            hhh13587 = 30,
            hhh15226 = hhh13587 + 1,
            hhh5851 = hhh15226 + 1,
            hhh14004 = hhh5851 + 1,
            hhh12872 = hhh14004 + 1
        }
    }
}
