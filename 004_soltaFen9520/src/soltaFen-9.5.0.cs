using System.Runtime.InteropServices;
namespace HAPI {
  [ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("7189c072-5737-ae10-00c5-adcce2c6858c")]
  public class Table {
    internal unsafe hhh10935.hhh13856 hhh8016;
    /// <summary>
    /// Every native call on this table gets its pointer here. It throws ExceptionObjectNotAlive
    /// before the pointer is read, so a deleted structure never reaches a native call.
    /// </summary>
    internal unsafe void* hhh5947() {
      bool alive;
      void* pointer;
      alive = this.hhh8016.hhh14935();
      if (!alive) {
        throw new ExceptionObjectNotAlive();
      }
      pointer = this.hhh8016.hhh16133();
      return pointer;
    }
    /// <summary>Check if the data stucture is still alive in the embedded Ixsazo Decision Engine.</summary> <returns><p>Returns true if the data structure is still alive in the embeddede Ixsazo Decision Engine; otherwise false.</p></returns>
    public bool IsAlive() {
      bool result;
      result = this.hhh8016.hhh14935();
      return result;
    }
    /// <summary>
    /// Only hhh7856 calls this constructor. hhh8016 must be assigned first, because hhh5947 reads
    /// it. The new instance is then registered under its pointer, so later lookups of that pointer
    /// return this same object.
    /// </summary>
    private unsafe Table(void* pointer) {
      this.hhh8016 = new hhh10935.hhh13856(this, pointer);
      hhh9526.hhh11629.hhh9099(this.hhh5947(), hhh10935.hhh13318.hhh11774(this.hhh8016));
    }
    /// <summary>Create a new Table object that wraps a given table<p class="remarks"><b>Notes</b><br/>The first time this method is called for a given embedded HDE data
    /// structure, it creates a new Table object and returns it. Subsequently, when
    /// this method is called again for the same embedded HDE data structure, it
    /// returns the Table instance that was created earlier.</p></summary> <param name="pointer">The wrapped embedded HDE data structure.</param> <returns><p>A Table object that wraps the embedded HDE data structure.</p></returns>
    internal static unsafe Table hhh7856(void* pointer) {
      // A lookup result of -1 means the pointer is not yet registered, so a new Table is built and
      // registers itself. Any other index returns the stored instance, so one native structure
      // maps to one Table. The cast throws if that entry holds a different type.
      int index;
      ExceptionIxsazo.ThrowIfNull(pointer);
      Table table = null;
      index = hhh9526.hhh11629.hhh11633(pointer);
      Table result;
      if (index == -1) {
        table = new Table(pointer);
      } else {
        table = (Table) hhh10935.hhh13318.hhh13626(index).hhh17402();
      }
      result = table;
      return result;
    }
    /// <summary>Delete the data structure in the embedded Ixsazo Decision Engine.</summary>
    public unsafe void Delete() {
      // The native call's result goes straight to ThrowException, so a failure surfaces as an
      // exception.
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh14312(this.hhh5947()));
    }
    /// <summary>Get the covariance of two continuous chance nodes given the continuous configuration which corresponds to the i'th entry of this table.</summary> <param name="i">The index of the entry.</param> <param name="node1">The first ContinuousChanceNode.</param> <param name="node2">The second ContinuousChanceNode.</param> <returns><p>The covariance of the two nodes.</p></returns>
    public unsafe double GetCovariance(int i, ContinuousChanceNode node1, ContinuousChanceNode node2) {
      bool missing;
      double result;
      // missing is true when either node is null. This check must come before node1.hhh5947() and
      // node2.hhh5947() would dereference them.
      if (node1 != null) {
        missing = node2 == null;
      } else {
        missing = true;
      }
      ExceptionIxsazo.ThrowArgumentIsNull(missing);
      // A negative i throws ExceptionUsage in prune before the native call is made. The
      // argument-free ThrowException afterwards raises any error reported by the call.
      result = hhh9526.hhh11629.hhh6834(this.hhh5947(), hhh13784.prune(i), node1.hhh5947(), node2.hhh5947());
      ExceptionIxsazo.ThrowException();
      return result;
    }
    /// <summary>Get the number of entries in the Table.</summary> <remarks>The elements in a Table are indexed by integers in the range <code>0 &lt;= i &lt; table.GetSize()</code> where <code>table</code> refers to the Table.</remarks> <returns><p>The number of entries in the Table.</p></returns>
    public int GetSize() {
      int result;
      // The native size is a uint. A size above 2147483647 throws here rather than turning into a
      // negative count.
      result = hhh13784.prune(this.GetSizeNative());
      return result;
    }
    private unsafe uint GetSizeNative() {
      uint size;
      uint result;
      size = hhh9526.hhh11629.hhh14595(this.hhh5947());
      ExceptionIxsazo.ThrowIfUnderZero(size);
      result = size;
      return result;
    }
    /// <summary>Extract a data item from this table.</summary> <param name="index">the index of the data item (valid range is 0, ..., GetSize() - 1).</param> <returns><p>returns the value item.</p></returns>
    public unsafe double GetDataItem(int index) {
      // Negative indexes throw inside prune, and indexes at or above the size throw
      // ExceptionUsage. For example, with a size of 6, index 6 throws and index 5 reads the sixth
      // item. The size is read before the data pointer.
      uint position;
      double result;
      uint size = this.GetSizeNative();
      position = hhh13784.prune(index);
      bool inRange = position < size;
      if (!inRange) {
        throw new ExceptionUsage(hhh11957.hhh7791);
      }
      // The pointer is fetched only after the bounds check passes. The error check runs before the
      // pointer is dereferenced. The read itself is a raw pointer access with no further bounds
      // checking, so the check above is the only guard.
      double* data = hhh9526.hhh11629.hhh7223(this.hhh5947());
      ExceptionIxsazo.ThrowException();
      result = *(data + position);
      return result;
    }
    /// <summary>Get the mean value of a continuous chance node given the continuous configuration which corresponds to this table.</summary> <param name="i">arg0: (valid range is 0, ..., getCGSize() - 1).</param> <param name="node">arg1: A ContinuousChanceNode. The mean value of this node will be returned.</param> <returns><p>A double. The mean value of the node, given the continuous configuration that corresponds to the i'th entry of the table.</p></returns>
    public unsafe double GetMean(int i, ContinuousChanceNode node) {
      double result;
      ExceptionIxsazo.ThrowArgumentIsNull(node);
      result = hhh9526.hhh11629.hhh16695(this.hhh5947(), hhh13784.prune(i), node.hhh5947());
      ExceptionIxsazo.ThrowException();
      return result;
    }
    /// <summary>Get the node list that determines the variable order in this table.</summary> <returns><p>A new NodeList containing every variable that determines the variable order in this table.</p></returns>
    public unsafe NodeList GetNodes() {
      NodeList result;
      // A new NodeList is built on every call, so two calls give two separate objects.
      result = new NodeList(hhh9526.hhh11629.hhh12356(this.hhh5947()));
      return result;
    }
    /// <summary>Get the variance of a continuous chance node given the continuous configuration which corresponds to this table.</summary> <param name="i">arg0: (valid range is 0, ..., getCGSize() - 1).</param> <param name="node">arg1: A ContinuousChanceNode. The variance of this node will be returned.</param> <returns><p>A double. The variance of the node, given the continuous configuration that corresponds to the i'th entry of the table.</p></returns>
    public unsafe double GetVariance(int i, ContinuousChanceNode node) {
      double result;
      ExceptionIxsazo.ThrowArgumentIsNull(node);
      result = hhh9526.hhh11629.hhh13144(this.hhh5947(), hhh13784.prune(i), node.hhh5947());
      ExceptionIxsazo.ThrowException();
      return result;
    }
    /// <summary>Change the ordering of the variables in this table.</summary> <param name="nodes">The variables of this table will be ordered as the elements appear in this list. The list must contain every variable
    /// that determines the variable order in this table - the variable order can be inspected using Table.GetNodes. In any other
    /// case an exception is thrown.</param>
    public unsafe void ReorderNodes(NodeList nodes) {
      ExceptionIxsazo.ThrowArgumentIsNull(nodes);
      // The null check runs before nodes.hhh12847() is called. A list that does not match the
      // table's variables is reported through the native result.
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh16073(this.hhh5947(), nodes.hhh12847()));
    }
    /// <summary>Set a data item in the table.</summary> <param name="index">the index of the data item (valid range is 0, ..., GetSize() - 1).</param> <param name="value">the value to be inserted.</param>
    public unsafe void SetDataItem(int index, double value) {
      uint position;
      double* data;
      uint size = this.GetSizeNative();
      position = hhh13784.prune(index);
      bool inRange = position < size;
      if (!inRange) {
        throw new ExceptionUsage(hhh11957.hhh7791);
      }
      data = hhh9526.hhh11629.hhh7223(this.hhh5947());
      ExceptionIxsazo.ThrowException();
      *(data + position) = value;
      // The write bypasses the native API, so hhh16842 follows it here and in SetAllDataItems.
      // Keep this call after the write; GetDataItem, which only reads, does not make it.
      hhh9526.hhh11629.hhh16842(this.hhh5947());
    }
    /// <summary>Set all data items in this Table to a specific value.</summary> <param name="value">Specifies that all data items should attain this value.</param>
    public unsafe void SetAllDataItems(double value) {
      // With a size of 0 the loop does nothing, but hhh16842 is still called. The counter is uint
      // so that it compares directly with the native size.
      uint size = this.GetSizeNative();
      double* data = hhh9526.hhh11629.hhh7223(this.hhh5947());
      ExceptionIxsazo.ThrowException();
      for (uint i = 0; i < size; i++) {
        *(data + i) = value;
      }
      hhh9526.hhh11629.hhh16842(this.hhh5947());
    }
    /// <summary>Get the size of a table including continuous variables<p class="remarks"><b>Notes</b><br/>Return the size of a table taking into acount the continuous variables in the
    /// table. In case of a (purely) discrete table this method is identical to <tt>getSize</tt>.</p></summary> <returns><p>The size of the table.</p></returns>
    public unsafe int GetCGSize() {
      int result;
      uint size = hhh9526.hhh11629.hhh10148(this.hhh5947());
      ExceptionIxsazo.ThrowException();
      // Same narrowing as GetSize. The error check above runs first, so a failed native call is
      // reported before any range error.
      result = hhh13784.prune(size);
      return result;
    }
    /// <summary>Compute the probability that the variable represented by this table takes on a value in a given interval.</summary> <param name="x">the lower bound (including) of the interval.</param> <param name="y">the upper bound (including) of the interval.</param> <returns><p>the probability, P(x &lt;= X &lt;= y), where x and y are the lower and upper bounds, respectively, and X denotes the random variable represented by this table.</p></returns>
    public unsafe double ComputeProbabilityOfInterval(double x, double y) {
      double result;
      result = hhh9526.hhh11629.hhh6254(this.hhh5947(), x, y);
      ExceptionIxsazo.ThrowException();
      return result;
    }
  }
  [
    ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("84ce6030-db47-99f2-2f42-95c9efe6353d")]
  public class TanExpression : CompositeExpression {
    internal TanExpression(ExpressionList arguments) : base(arguments) {
    }
    internal TanExpression(Expression argument) : base(new ExpressionList(argument)) {
    }
    public override Expression.Operator GetOperator() {
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_TAN;
      return result;
    }
  }
  [
    ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("7914330c-ddcb-c964-80a1-e373128677ef")]
  public class TanhExpression : CompositeExpression {
    internal TanhExpression(ExpressionList arguments) : base(arguments) {
    }
    internal TanhExpression(Expression argument) : base(new ExpressionList(argument)) {
    }
    public override Expression.Operator GetOperator() {
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_TANH;
      return result;
    }
  }
  [
    ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("389ad991-02b6-bd28-1dcf-f9f794191efb")]
  public class TriangularDistribution : CompositeExpression {
    /// <summary>
    /// Arguments are stored in the order min, mode, max.
    /// </summary>
    internal TriangularDistribution(Expression min, Expression mode, Expression max) : base(new ExpressionList(min, mode, max)) {
    }
    internal TriangularDistribution(ExpressionList arguments) : base(arguments) {
    }
    public override Expression.Operator GetOperator() {
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_TRIANGULAR;
      return result;
    }
  }
  [
    ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("b3836969-cb02-e09b-cf8a-e3e41ecb2180")]
  public class TruncateExpression : CompositeExpression {
    internal TruncateExpression(ExpressionList arguments) : base(arguments) {
    }
    /// <summary>
    /// Both the three-argument and the two-argument forms build the argument list in the order
    /// given.
    /// </summary>
    internal TruncateExpression(Expression low, Expression distribution, Expression high) : base(new ExpressionList(low, distribution, high)) {
    }
    internal TruncateExpression(Expression a, Expression b) : base(new ExpressionList(a, b)) {
    }
    public override Expression.Operator GetOperator() {
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_TRUNCATE;
      return result;
    }
  }
  internal class hhh13784 {
    /// <summary>
    /// Values above 2147483647 throw ExceptionUsage instead of wrapping. For example, 2147483648
    /// would otherwise cast to -2147483648.
    /// </summary>
    public static int prune(uint i) {
      int result;
      bool inRange = i <= 2147483647u;
      if (!inRange) {
        throw new ExceptionUsage(hhh11957.hhh14976);
      }
      result = (int) i;
      return result;
    }
    /// <summary>
    /// Negative values throw ExceptionUsage instead of wrapping. For example, -1 would otherwise
    /// cast to 4294967295.
    /// </summary>
    public static uint prune(int i) {
      uint result;
      bool inRange = i >= 0;
      if (!inRange) {
        throw new ExceptionUsage(hhh11957.hhh14976);
      }
      result = (uint) i;
      return result;
    }
  }
  [
    ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("0dd225ee-2182-ad45-0d41-b143c87420de")]
  public class UniformDistribution : CompositeExpression {
    internal UniformDistribution(ExpressionList arguments) : base(arguments) {
    }
    internal UniformDistribution(Expression a, Expression b) : base(new ExpressionList(a, b)) {
    }
    public override Expression.Operator GetOperator() {
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_UNIFORM;
      return result;
    }
  }
  /// <summary>A UtilityNode is a discrete node in a <a href="HAPI.NetworkModel.html">NetworkModel</a> that holds utilities.</summary>
  [ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("a725c694-ed70-5d11-4246-86641362a49e")]
  public class UtilityNode : Node {
    /// <summary>
    /// The base constructor always receives hhh13137.hhh8478 (9), hhh10629.hhh7213 (-1) and
    /// hhh9736.hhh13587 (30) for every UtilityNode created this way.
    /// </summary>
    internal UtilityNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh13137.hhh8478, hhh10935.hhh9916.hhh10629.hhh7213, hhh10935.hhh9916.hhh9736.hhh13587) {
    }
    internal unsafe UtilityNode(void* pointer) : base(pointer) {
    }
    /// <summary>Get the category.</summary> <returns><p>The node's category (invariably <a href="HAPI.Node.Category.html#H_CATEGORY_UTILITY">H_CATEGORY_UTILITY</a>).</p></returns>
    public override Node.Category GetCategory() {
      Node.Category result;
      result = Node.Category.H_CATEGORY_UTILITY;
      return result;
    }
    /// <summary>Get the kind.</summary> <returns><p>The node's kind (invariably <a href="HAPI.Node.Kind.html#H_KIND_DISCRETE">H_KIND_DISCRETE</a>).</p></returns>
    public override Node.Kind GetKind() {
      Node.Kind result;
      result = Node.Kind.H_KIND_DISCRETE;
      return result;
    }
    /// <summary>Generate the table of this node.</summary>
    public unsafe void GenerateTable() {
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh9681(this.hhh5947()));
    }
    /// <summary>Get the expected utility of this node.</summary> <returns><p>The expected utility of this node.</p></returns>
    public unsafe double GetExpectedUtility() {
      double result;
      // The second argument is always 0 here.
      double utility = hhh9526.hhh11629.hhh16150(this.hhh5947(), 0);
      ExceptionIxsazo.ThrowIfUnderZero(utility);
      result = utility;
      return result;
    }
    /// <summary>Get the variance of the utility of this node.</summary> <returns><p>The variance of utility of this node.</p></returns>
    public unsafe double GetVarianceOfUtility() {
      double result;
      double variance = hhh9526.hhh11629.hhh15959(this.hhh5947());
      ExceptionIxsazo.ThrowIfUnderZero(variance);
      result = variance;
      return result;
    }
    /// <summary>Get the minimum utility of this node.</summary> <returns><p>The minimum utility of this node.</p></returns>
    public unsafe double GetMinUtility() {
      double result;
      double utility = hhh9526.hhh11629.hhh12191(this.hhh5947());
      ExceptionIxsazo.ThrowIfUnderZero(utility);
      result = utility;
      return result;
    }
    /// <summary>Get the maximum utility of this node.</summary> <returns><p>The maximum utility of this node.</p></returns>
    public unsafe double GetMaxUtility() {
      double result;
      double utility = hhh9526.hhh11629.hhh11067(this.hhh5947());
      ExceptionIxsazo.ThrowIfUnderZero(utility);
      result = utility;
      return result;
    }
    /// <summary>Get the utility of the state that is in use for this node.</summary> <returns><p>The utility of the state that is in use for this node.</p></returns>
    public unsafe double GetSampledUtility() {
      double result;
      double utility = hhh9526.hhh11629.hhh17386(this.hhh5947());
      ExceptionIxsazo.ThrowIfUnderZero(utility);
      result = utility;
      return result;
    }
  }
  [
    ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("79ded5d3-da95-aa83-5f65-7f731ce0e744")]
  public class VarianceExpression : CompositeExpression {
    /// <summary>
    /// The node is wrapped in a NodeExpression so that the single argument stored in the list is an
    /// Expression.
    /// </summary>
    internal VarianceExpression(Node node) : base(new ExpressionList(new NodeExpression(node))) {
    }
    internal VarianceExpression(ExpressionList arguments) : base(arguments) {
    }
    public override Expression.Operator GetOperator() {
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_VARIANCE;
      return result;
    }
  }
  [
    ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("568e29d4-3504-b327-1252-f51a57d9dd0d")]
  public class WeibullDistribution : CompositeExpression {
    internal WeibullDistribution(ExpressionList arguments) : base(arguments) {
    }
    internal WeibullDistribution(Expression shape, Expression scale) : base(new ExpressionList(shape, scale)) {
    }
    /// <summary>
    /// The location argument is optional; both forms keep shape before scale.
    /// </summary>
    internal WeibullDistribution(Expression shape, Expression scale, Expression location) : base(new ExpressionList(shape, scale, location)) {
    }
    public override Expression.Operator GetOperator() {
      Expression.Operator result;
      result = Expression.Operator.H_OPERATOR_WEIBULL;
      return result;
    }
  }
}
