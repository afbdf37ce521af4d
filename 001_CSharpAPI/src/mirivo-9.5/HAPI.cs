/*
 * Wraps network nodes, which are reached through unmanaged void* handles, in a managed class tree:
 * Node, then discrete, chance, decision and function subclasses, plus two expression classes. Each
 * Node keeps a proxy in hhh8016 that holds its handle. Almost every member fetches the handle
 * through hhh5947, passes it to a static call on hhh9526.hhh11629, and hands the status or value
 * returned to ExceptionIxsazo for checking. Attach ties the proxy to the handle, so hhh7856 can
 * turn a bare handle back into the same Node, and builds a concrete subclass only when none is
 * tied yet. Conversion constructors move an existing node's proxy to the new object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
namespace HAPI {
/// <summary>
/// Abstract base for all node wrappers; subclasses fix the category and kind, and the constructor
/// they pick decides whether a node is created, wrapped or converted.
/// </summary>
public abstract class Node: System.ICloneable {
  /// <summary>
  /// Codes compared against the category value read from a handle in hhh7856; the numbering starts
  /// at 5 and must match the values that call returns.
  /// </summary>
  public enum Category {
        H_CATEGORY_FUNCTION = 5,
     H_CATEGORY_INSTANCE = 6,
       H_CATEGORY_CHANCE = 7,
     H_CATEGORY_DECISION = 8,
       H_CATEGORY_UTILITY = 9
  }
  /// <summary>
  /// Kind codes; in hhh7856, H_KIND_OTHER under the function category selects a plain FunctionNode
  /// rather than a discrete one.
  /// </summary>
  public enum Kind {
        H_KIND_DISCRETE = 0,
      H_KIND_CONTINUOUS = 1,
         H_KIND_OTHER = -1
  }
  /// <summary>
  /// Proxy holding this wrapper's handle and its user data; set by Attach, or taken over from
  /// another node by the proxy constructor, and read by IsAlive and hhh5947.
  /// </summary>
  internal hhh10935.hhh13856 hhh8016;
  public abstract Node.Category GetCategory();
  public abstract Node.Kind GetKind();
  internal Node() {
  }
  /// <summary>
  /// Returns the handle for the calls below, first throwing ExceptionObjectNotAlive when the proxy
  /// reports the object is not alive, so a deleted or converted-away node fails here rather than
  /// passing a stale handle on.
  /// </summary>
  internal unsafe void* hhh5947() {
    if (!hhh8016.hhh14935()) {
      throw new ExceptionObjectNotAlive();
    }
    return hhh8016.hhh16133();
  }
  /// <summary>
  /// Handle or null for an optional argument: a null node gives a null pointer, while a node that
  /// is not alive still throws through hhh5947.
  /// </summary>
  internal static unsafe void* hhh11240(Node node) {
    return node == null?null:(void*)node.hhh5947();
  }
  /// <summary>
  /// Handle for a required argument: a null node raises an argument exception instead of becoming a
  /// null pointer.
  /// </summary>
  internal static unsafe void* hhh10375(Node node) {
    ExceptionIxsazo.ThrowArgumentIsNull(node);
    return node.hhh5947();
  }
  /// <summary>
  /// Creates a new object in the network from the category, kind and subtype codes, with 0 as the
  /// last argument. The network is checked for null and liveness before its handle is read.
  /// </summary>
  internal unsafe Node(NetworkModel network, hhh10935.hhh9916.hhh13137 category, hhh10935.hhh9916.hhh10629 kind, hhh10935.hhh9916.hhh9736 subtype) {
    ExceptionIxsazo.ThrowArgumentIsNull(network);
    ExceptionIxsazo.ThrowArgumentNotAlive(!network.IsAlive());
    Attach(this, hhh9526.hhh11629.hhh11560(network.hhh5947(), category, kind, subtype, 0));
  }
  /// <summary>
  /// ThrowIfNull makes a failed creation raise here. The new proxy is stored on the node before
  /// hhh5947 is called, since that method reads the field. The value from hhh13318.hhh11774 is what
  /// hhh7856 later reads back through hhh14408 and hhh13626 to find this node again.
  /// </summary>
  private static unsafe void Attach(Node node, void* handle) {
    ExceptionIxsazo.ThrowIfNull(handle);
    node.hhh8016 = new hhh10935.hhh13856(node, handle);
    hhh9526.hhh11629.hhh16815(node.hhh5947(), hhh10935.hhh13318.hhh11774(node.hhh8016));
  }
  /// <summary>
  /// Wraps a handle that already exists; hhh7856 uses this path, and Attach registers the wrapper
  /// so later lookups of the same handle return it.
  /// </summary>
  internal unsafe Node(void* handle) {
    Node.Attach(this, handle);
  }
  /// <summary>
  /// Takes over another node's proxy. The old owner must be read through hhh17402 before hhh15359
  /// rebinds the proxy to this object. The old wrapper then gets a fresh proxy with a null handle,
  /// so it no longer shares the handle with this one.
  /// </summary>
  internal unsafe Node(hhh10935.hhh13856 proxy) {
    Node previous = (Node)proxy.hhh17402();
    previous.hhh8016 = new hhh10935.hhh13856(previous, null);
    this.hhh8016 = proxy;
    this.hhh8016.hhh15359(this);
  }
  /// <summary>
  /// Unlike hhh5947, this only reports the state and never throws; the argument checks across this
  /// file rely on it.
  /// </summary>
  public bool IsAlive() {
    return this.hhh8016.hhh14935();
  }
  /// <summary>
  /// The status from the delete call is handed to ThrowException; the wrapper object itself stays,
  /// and later calls go through the liveness check in hhh5947.
  /// </summary>
  public unsafe void Delete() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15125(hhh5947()));
  }
  /// <summary>
  /// Maps a handle to a wrapper. A null handle goes to ThrowException() and yields null if that
  /// returns. A handle whose hhh14408 index is not -1 already has a wrapper, which is returned so
  /// one handle keeps one object. Otherwise the category, kind and subtype codes choose the class.
  /// For example, category 7, kind hhh16158 and subtype 31 give a BooleanDCNode.
  /// </summary>
  internal static unsafe Node hhh7856(void* handle) {
    if (handle == null) {
      ExceptionIxsazo.ThrowException();
      return null;
    }
    Node node = null;
    int num = hhh9526.hhh11629.hhh14408(handle);
    if (num != -1) {
      node = (Node)hhh10935.hhh13318.hhh13626(num).hhh17402();
      return node;
    }
    switch ((Node.Category)hhh9526.hhh11629.hhh6061(handle)) {
      case Node.Category.H_CATEGORY_FUNCTION:
        switch ((Node.Kind)hhh9526.hhh11629.hhh9433(handle)) {
          case Node.Kind.H_KIND_OTHER:
            node = new FunctionNode(handle);
            return node;
          case Node.Kind.H_KIND_DISCRETE:
            // Subtype codes 30, 31, 32 and 33 map to the Labelled, Boolean, Numbered and Interval
            // classes, in the same order for the function, chance and decision branches.
            switch ((int)hhh9526.hhh11629.hhh13657(handle)) {
              case 30:
                node = new LabelledDFNode(handle);
                return node;
              case 31:
                node = new BooleanDFNode(handle);
                return node;
              case 32:
                node = new NumberedDFNode(handle);
                return node;
              case 33:
                node = new IntervalDFNode(handle);
                return node;
            }
            // Pairs of ThrowException() and throw ExceptionError, here and below, make an
            // unmatched code always end in an exception, even when the first call returns.
            ExceptionIxsazo.ThrowException();
            throw new ExceptionError();
        }
        ExceptionIxsazo.ThrowException();
        throw new ExceptionError();
      case Node.Category.H_CATEGORY_INSTANCE:
        node = new InstanceNode(handle);
        return node;
      case Node.Category.H_CATEGORY_CHANCE:
        // The default label appears before the hhh16115 case, but in C# the order of labels does
        // not matter: continuous kind gives ContinuousChanceNode, and any kind other than these
        // two throws.
        switch (hhh9526.hhh11629.hhh9433(handle)) {
          case hhh10935.hhh9916.hhh10629.hhh16158:
            switch ((int)hhh9526.hhh11629.hhh13657(handle)) {
              case 30:
                node = new LabelledDCNode(handle);
                return node;
              case 31:
                node = new BooleanDCNode(handle);
                return node;
              case 32:
                node = new NumberedDCNode(handle);
                return node;
              case 33:
                node = new IntervalDCNode(handle);
                return node;
            }
            ExceptionIxsazo.ThrowException();
            throw new ExceptionError();
          default:
            ExceptionIxsazo.ThrowException();
            throw new ExceptionError();
          case hhh10935.hhh9916.hhh10629.hhh16115:
            node = new ContinuousChanceNode(handle);
            return node;
        }
      case Node.Category.H_CATEGORY_DECISION:
        // Decision nodes are accepted only with the discrete kind hhh16158; any other kind throws
        // before the subtype is read.
        if (hhh9526.hhh11629.hhh9433(handle) != hhh10935.hhh9916.hhh10629.hhh16158) {
          ExceptionIxsazo.ThrowException();
          throw new ExceptionError();
        }
        switch ((int)hhh9526.hhh11629.hhh13657(handle)) {
          case 30:
            node = new LabelledDDNode(handle);
            return node;
          case 31:
            node = new BooleanDDNode(handle);
            return node;
          case 32:
            node = new NumberedDDNode(handle);
            return node;
          case 33:
            node = new IntervalDDNode(handle);
            return node;
        }
        ExceptionIxsazo.ThrowException();
        throw new ExceptionError();
      case Node.Category.H_CATEGORY_UTILITY:
        node = new UtilityNode(handle);
        return node;
    }
    ExceptionIxsazo.ThrowException();
    throw new ExceptionError();
  }
  public unsafe void SetName(string name) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15658(hhh5947(), name));
  }
  public unsafe string GetName() {
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh15644(hhh5947()));
  }
  /// <summary>
  /// Both handles must be alive before the call. The returned status then decides whether an
  /// exception is thrown.
  /// </summary>
  public unsafe void AddParent(Node newParent) {
    ExceptionIxsazo.ThrowArgumentIsNull(newParent);
    ExceptionIxsazo.ThrowArgumentNotAlive(!newParent.IsAlive());
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10511(hhh5947(), newParent.hhh5947()));
  }
  public unsafe void AddToInputs() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh7716(hhh5947()));
  }
  public unsafe void AddToOutputs() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh14696(hhh5947()));
  }
  /// <summary>
  /// MemberwiseClone copies the reference in hhh8016, so the copy would share this node's proxy and
  /// handle. Attach replaces it with a proxy for the handle that hhh8342 returns.
  /// </summary>
  public unsafe object Clone() {
    Node node = (Node)base.MemberwiseClone();
    Node.Attach(node, hhh9526.hhh11629.hhh8342(hhh5947()));
    return node;
  }
  public unsafe bool EvidenceIsEntered() {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh11568(hhh5947()));
  }
  public unsafe bool EvidenceIsPropagated() {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh16800(hhh5947()));
  }
  public unsafe bool EvidenceToPropagate() {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh6412(hhh5947()));
  }
  public unsafe string GetAttribute(string key) {
    ExceptionIxsazo.ThrowArgumentIsNull(key);
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh6238(hhh5947(), key));
  }
  public unsafe List<Attribute> GetAttributes() {
    return Attribute.hhh8269(hhh9526.hhh11629.hhh9529(hhh5947()));
  }
  public unsafe NodeList GetChildren() {
    return new NodeList(hhh9526.hhh11629.hhh16827(hhh5947()));
  }
  /// <summary>
  /// This call returns the constraint value instead of a status, so ThrowException() with no
  /// argument runs after it to raise any pending error before the cast value is returned.
  /// </summary>
  public unsafe NetworkModel.Constraint GetEdgeConstraint(Node node) {
    ExceptionIxsazo.ThrowArgumentIsNull(node);
    ExceptionIxsazo.ThrowArgumentNotAlive(!node.IsAlive());
    NetworkModel.Constraint result = (NetworkModel.Constraint)hhh9526.hhh11629.hhh10587(hhh5947(), node.hhh5947());
    ExceptionIxsazo.ThrowException();
    return result;
  }
  /// <summary>
  /// Looks for the owner through hhh8041 first and then through hhh14330, the same calls
  /// GetHomeClass and GetHomeDomain use, so a class owner wins. If neither returns a pointer,
  /// ExceptionError is thrown.
  /// </summary>
  public unsafe NetworkModel GetHome() {
    void* ptr = hhh9526.hhh11629.hhh8041(hhh5947());
    if (ptr != null) {
      return (NetworkModel)hhh10935.hhh13318.hhh13626(hhh9526.hhh11629.hhh7040(ptr)).hhh17402();
    }
    ptr = hhh9526.hhh11629.hhh14330(hhh5947());
    if (ptr != null) {
      return (NetworkModel)hhh10935.hhh13318.hhh13626(hhh9526.hhh11629.hhh7040(ptr)).hhh17402();
    }
    throw new ExceptionError();
  }
  /// <summary>
  /// Returns null, rather than throwing, when the node has no class owner.
  /// </summary>
  public unsafe Class GetHomeClass() {
    void* ptr = hhh9526.hhh11629.hhh8041(hhh5947());
    return ptr != null?(Class)hhh10935.hhh13318.hhh13626(hhh9526.hhh11629.hhh7040(ptr)).hhh17402():null;
  }
  public unsafe Domain GetHomeDomain() {
    void* ptr = hhh9526.hhh11629.hhh14330(hhh5947());
    return ptr != null?(Domain)hhh10935.hhh13318.hhh13626(hhh9526.hhh11629.hhh7040(ptr)).hhh17402():null;
  }
  /// <summary>
  /// The handle goes straight to hhh7856, so a null result from the call raises an exception there.
  /// </summary>
  public unsafe Node GetInstance() {
    return Node.hhh7856(hhh9526.hhh11629.hhh6557(hhh5947()));
  }
  public unsafe JunctionTree GetJunctionTree() {
    return JunctionTree.hhh7856(hhh9526.hhh11629.hhh17162(hhh5947()));
  }
  public unsafe string GetLabel() {
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh16278(hhh5947()));
  }
  /// <summary>
  /// Unlike GetInstance, a null handle is checked here and returns null instead of reaching the
  /// exception in hhh7856.
  /// </summary>
  public unsafe Node GetMaster() {
    void* ptr = hhh9526.hhh11629.hhh11469(hhh5947());
    return ptr == null?null:Node.hhh7856(ptr);
  }
  public unsafe NodeList GetParents() {
    return new NodeList(hhh9526.hhh11629.hhh10739(hhh5947()));
  }
  /// <summary>
  /// Passes the point's X and Y separately to the position call.
  /// </summary>
  public unsafe void SetPosition(Point position) {
    ExceptionIxsazo.ThrowArgumentIsNull(position);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13957(hhh5947(), position.X, position.Y));
  }
  /// <summary>
  /// User data lives on the proxy, so it moves with the proxy when a conversion constructor takes
  /// it over.
  /// </summary>
  public object GetUserData() {
    return this.hhh8016.hhh13743();
  }
  public void SetUserData(object data) {
    this.hhh8016.hhh17128(data);
  }
  public unsafe NodeList GetSource() {
    return new NodeList(hhh9526.hhh11629.hhh12659(hhh5947()));
  }
  public unsafe bool LikelihoodIsEntered() {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh16583(hhh5947()));
  }
  public unsafe bool LikelihoodIsPropagated() {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh10636(hhh5947()));
  }
  public unsafe void RemoveFromInputs() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh11206(hhh5947()));
  }
  public unsafe void RemoveFromOutputs() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12380(hhh5947()));
  }
  public unsafe void RemoveParent(Node parent) {
    ExceptionIxsazo.ThrowArgumentIsNull(parent);
    ExceptionIxsazo.ThrowArgumentNotAlive(!parent.IsAlive());
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10560(hhh5947(), parent.hhh5947()));
  }
  public unsafe void ReverseEdge(Node node) {
    ExceptionIxsazo.ThrowArgumentIsNull(node);
    ExceptionIxsazo.ThrowArgumentNotAlive(!node.IsAlive());
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh8802(hhh5947(), node.hhh5947()));
  }
  /// <summary>
  /// The check covers only the key; value goes to the call as given.
  /// </summary>
  public unsafe void SetAttribute(string key, string value) {
    ExceptionIxsazo.ThrowArgumentIsNull(key == null);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh14346(hhh5947(), key, value));
  }
  /// <summary>
  /// The first pass rejects any null entry before anything is written, so a null item leaves the
  /// node unchanged. The bare hhh5947 call checks liveness up front. In the second pass, a failure
  /// part way through leaves the earlier keys already set, and a key that appears twice ends with
  /// its last value.
  /// </summary>
  public unsafe void SetAttributes(List<Attribute> attributes) {
    ExceptionIxsazo.ThrowArgumentIsNull(attributes);
    hhh5947();
    List<Attribute>.Enumerator enumerator = attributes.GetEnumerator();
    try {
      while (enumerator.MoveNext()) {
        Attribute attribute = enumerator.Current;
        ExceptionIxsazo.ThrowArgumentIsNull(attribute == null);
      }
    } finally {
      enumerator.Dispose();
    }
    enumerator = attributes.GetEnumerator();
    try {
      while (enumerator.MoveNext()) {
        Attribute attribute = enumerator.Current;
        ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh14346(hhh5947(), attribute.GetKey(), attribute.GetValue()));
      }
    } finally {
      enumerator.Dispose();
    }
  }
  /// <summary>
  /// The public enum is cast to the call's constraint type; the two enums must share numeric
  /// values.
  /// </summary>
  public unsafe void SetEdgeConstraint(Node node, NetworkModel.Constraint constraint) {
    ExceptionIxsazo.ThrowArgumentIsNull(node);
    ExceptionIxsazo.ThrowArgumentNotAlive(!node.IsAlive());
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh6755(hhh5947(), node.hhh5947(), (hhh10935.hhh9916.hhh7949)constraint));
  }
  public unsafe void SetLabel(string label) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh14748(hhh5947(), label));
  }
  /// <summary>
  /// Both parents are checked in one call each for null and liveness, so the exception does not say
  /// which argument failed.
  /// </summary>
  public unsafe void SwitchParent(Node oldParent, Node newParent) {
    ExceptionIxsazo.ThrowArgumentIsNull(oldParent == null || newParent == null);
    ExceptionIxsazo.ThrowArgumentNotAlive(!oldParent.IsAlive() || !newParent.IsAlive());
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10931(hhh5947(), oldParent.hhh5947(), newParent.hhh5947()));
  }
  public unsafe Model GetModel() {
    return Model.hhh7856(hhh9526.hhh11629.hhh8481(hhh5947()));
  }
  public unsafe Table GetTable() {
    return Table.hhh7856(hhh9526.hhh11629.hhh14991(hhh5947()));
  }
  /// <summary>
  /// All three temporal accessors resolve their result through hhh7856, so a wrapper already
  /// registered for the handle is reused.
  /// </summary>
  public unsafe Node CreateTemporalClone() {
    return Node.hhh7856(hhh9526.hhh11629.hhh16916(hhh5947()));
  }
  public unsafe Node GetTemporalClone() {
    return Node.hhh7856(hhh9526.hhh11629.hhh13362(hhh5947()));
  }
  public unsafe Node GetTemporalMaster() {
    return Node.hhh7856(hhh9526.hhh11629.hhh17856(hhh5947()));
  }
}
/// <summary>
/// Discrete nodes always pass kind hhh16158 to the base class; concrete subclasses choose category
/// and subtype.
/// </summary>
public abstract class DiscreteNode: Node {
  public abstract override Node.Category GetCategory();
  internal DiscreteNode(NetworkModel network, hhh10935.hhh9916.hhh13137 category, hhh10935.hhh9916.hhh9736 subtype): base(
    network, category, hhh10935.hhh9916.hhh10629.hhh16158, subtype) {
  }
  internal unsafe DiscreteNode(void* handle): base(handle) {
  }
  /// <summary>
  /// After taking over the proxy, hhh13014 applies the new category and subtype to the existing
  /// handle. The bare hhh5947 call checks liveness first.
  /// </summary>
  internal unsafe DiscreteNode(hhh10935.hhh13856 proxy, hhh10935.hhh9916.hhh13137 category, hhh10935.hhh9916.hhh9736 subtype): base(
    proxy) {
    hhh5947();
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13014(hhh5947(), category, subtype));
  }
  /// <summary>
  /// Fixed by the class rather than read from the handle.
  /// </summary>
  public override Node.Kind GetKind() {
    return Node.Kind.H_KIND_DISCRETE;
  }
  /// <summary>
  /// Each uint state, count or case index in this class goes through hhh13784.prune before the
  /// call.
  /// </summary>
  public unsafe void EnterFinding(uint state, double finding) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15537(hhh5947(), hhh13784.prune(state), finding));
  }
  /// <summary>
  /// Numeric getters here hand their result to ThrowIfUnderZero before returning it.
  /// </summary>
  public unsafe double GetEnteredFinding(uint state) {
    double num = hhh9526.hhh11629.hhh17045(hhh5947(), hhh13784.prune(state));
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return num;
  }
  /// <summary>
  /// The check runs on the int before the cast to uint. Casting a negative int directly would give
  /// a large unsigned value; for example, -1 becomes 4294967295.
  /// </summary>
  public unsafe uint GetNumberOfStates() {
    int num = hhh9526.hhh11629.hhh6154(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return hhh13784.prune((uint)num);
  }
  public unsafe double GetPropagatedFinding(uint state) {
    double num = hhh9526.hhh11629.hhh8882(hhh5947(), hhh13784.prune(state));
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return num;
  }
  public unsafe uint GetSampledState() {
    int num = hhh9526.hhh11629.hhh15780(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return hhh13784.prune((uint)num);
  }
  /// <summary>
  /// Returns int, not uint, unlike the other index getters, though the same ThrowIfUnderZero check
  /// applies.
  /// </summary>
  public unsafe int GetStateIndex(string label) {
    ExceptionIxsazo.ThrowArgumentIsNull(label);
    int num = hhh9526.hhh11629.hhh12233(hhh5947(), label);
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return num;
  }
  public unsafe string GetStateLabel(uint state) {
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh11035(hhh5947(), hhh13784.prune(state)));
  }
  public unsafe void RetractFindings() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh17225(hhh5947()));
  }
  public unsafe void SelectState(uint state) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh17709(hhh5947(), hhh13784.prune(state)));
  }
  public unsafe void SetNumberOfStates(uint newNumber) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15761(hhh5947(), hhh13784.prune(newNumber)));
  }
  public unsafe void SetStateLabel(uint state, string newLabel) {
    ExceptionIxsazo.ThrowArgumentIsNull(newLabel);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh16373(hhh5947(), hhh13784.prune(state), newLabel));
  }
  public unsafe double GetBelief(uint state) {
    double num = hhh9526.hhh11629.hhh15514(hhh5947(), hhh13784.prune(state));
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return num;
  }
  public unsafe double GetExpectedUtility(uint state) {
    double num = hhh9526.hhh11629.hhh16150(hhh5947(), hhh13784.prune(state));
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return num;
  }
  public unsafe double GetEntropy() {
    double num = hhh9526.hhh11629.hhh8002(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return num;
  }
  public unsafe double GetMutualInformation(DiscreteNode node) {
    ExceptionIxsazo.ThrowArgumentIsNull(node);
    ExceptionIxsazo.ThrowArgumentNotAlive(!node.IsAlive());
    double num = hhh9526.hhh11629.hhh8328(hhh5947(), node.hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return num;
  }
  public unsafe void GenerateTable() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh9681(hhh5947()));
  }
  /// <summary>
  /// Two-node form; the single-node overload below passes a null node and state 0 to the same call.
  /// </summary>
  public unsafe void ComputeExplanationData(uint x, DiscreteNode Y, uint y, uint maxSubsetSize) {
    ExceptionIxsazo.ThrowArgumentIsNull(Y);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15384(hhh5947(), hhh13784.prune(x), Y.hhh5947(), hhh13784.prune(y), hhh13784.prune(maxSubsetSize)));
  }
  public unsafe void ComputeExplanationData(uint state, uint maxSubsetSize) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15384(hhh5947(), hhh13784.prune(state), null, 0, hhh13784.prune(maxSubsetSize)));
  }
  /// <summary>
  /// Takes a state and a time index, each passed through prune.
  /// </summary>
  public unsafe double GetPredictedBelief(uint state, uint time) {
    double num = hhh9526.hhh11629.hhh14432(hhh5947(), hhh13784.prune(state), hhh13784.prune(time));
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return num;
  }
  /// <summary>
  /// c is a case index; these four methods set, clear, test and read one case's state for this
  /// node.
  /// </summary>
  public unsafe void SetCaseState(uint c, uint state) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh7009(hhh5947(), hhh13784.prune(c), hhh13784.prune(state)));
  }
  public unsafe void UnsetCase(uint c) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh6794(hhh5947(), hhh13784.prune(c)));
  }
  public unsafe bool CaseIsSet(uint c) {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh12247(hhh5947(), hhh13784.prune(c)));
  }
  /// <summary>
  /// The same check-then-cast order as GetNumberOfStates.
  /// </summary>
  public unsafe uint GetCaseState(uint c) {
    int num = hhh9526.hhh11629.hhh16044(hhh5947(), hhh13784.prune(c));
    ExceptionIxsazo.ThrowIfUnderZero(num);
    return hhh13784.prune((uint)num);
  }
}
/// <summary>
/// Chance category through hhh15142 for all three constructors; GetCategory returns
/// H_CATEGORY_CHANCE to match.
/// </summary>
public abstract class DiscreteChanceNode: DiscreteNode {
  internal DiscreteChanceNode(NetworkModel network, hhh10935.hhh9916.hhh9736 subtype): base(network,
    hhh10935.hhh9916.hhh13137.hhh15142, subtype) {
  }
  internal unsafe DiscreteChanceNode(void* handle): base(handle) {
  }
  internal DiscreteChanceNode(hhh10935.hhh13856 proxy, hhh10935.hhh9916.hhh9736 subtype): base(
    proxy, hhh10935.hhh9916.hhh13137.hhh15142, subtype) {
  }
  public override Node.Category GetCategory() {
    return Node.Category.H_CATEGORY_CHANCE;
  }
  public unsafe bool HasExperienceTable() {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh12557(hhh5947()));
  }
  /// <summary>
  /// Table results are resolved through Table.hhh7856, like the fading table below.
  /// </summary>
  public unsafe Table GetExperienceTable() {
    return Table.hhh7856(hhh9526.hhh11629.hhh11435(hhh5947()));
  }
  public unsafe bool HasFadingTable() {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh15744(hhh5947()));
  }
  public unsafe Table GetFadingTable() {
    return Table.hhh7856(hhh9526.hhh11629.hhh12505(hhh5947()));
  }
  public unsafe void ComputeSensitivityData(uint state) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13845(hhh5947(), hhh13784.prune(state)));
  }
}
/// <summary>
/// Three routes: create in a network, convert an existing discrete node by taking over its proxy,
/// or wrap a handle for hhh7856, all with subtype hhh15226.
/// </summary>
public class BooleanDCNode: DiscreteChanceNode {
  public BooleanDCNode(NetworkModel belongsTo): base(belongsTo, hhh10935.hhh9916.hhh9736.hhh15226) {
  }
  /// <summary>
  /// node.hhh8016 is read directly, so a null node raises NullReferenceException before any
  /// argument check. After the conversion, the passed node no longer holds the handle.
  /// </summary>
  public BooleanDCNode(DiscreteNode node): base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh15226) {
  }
  internal unsafe BooleanDCNode(void* handle): base(handle) {
  }
}
/// <summary>
/// Decision category through hhh16593 for every constructor.
/// </summary>
public abstract class DiscreteDecisionNode: DiscreteNode {
  internal DiscreteDecisionNode(NetworkModel network, hhh10935.hhh9916.hhh9736 subtype): base(network,
    hhh10935.hhh9916.hhh13137.hhh16593, subtype) {
  }
  internal unsafe DiscreteDecisionNode(void* handle): base(handle) {
  }
  internal DiscreteDecisionNode(hhh10935.hhh13856 proxy, hhh10935.hhh9916.hhh9736 subtype): base(
    proxy, hhh10935.hhh9916.hhh13137.hhh16593, subtype) {
  }
  public override Node.Category GetCategory() {
    return Node.Category.H_CATEGORY_DECISION;
  }
  /// <summary>
  /// Both requisite queries return a new NodeList built from the returned handle.
  /// </summary>
  public unsafe NodeList GetRequisiteParents() {
    return new NodeList(hhh9526.hhh11629.hhh16540(hhh5947()));
  }
  public unsafe NodeList GetRequisiteAncestors() {
    return new NodeList(hhh9526.hhh11629.hhh15438(hhh5947()));
  }
}
/// <summary>
/// Same three construction routes as BooleanDCNode, with the decision category.
/// </summary>
public class BooleanDDNode: DiscreteDecisionNode {
  public BooleanDDNode(NetworkModel belongsTo): base(belongsTo, hhh10935.hhh9916.hhh9736.hhh15226) {
  }
  public BooleanDDNode(DiscreteNode node): base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh15226) {
  }
  internal unsafe BooleanDDNode(void* handle): base(handle) {
  }
}
/// <summary>
/// Function category through hhh7090; in hhh7856 this branch is reached when the kind is discrete.
/// </summary>
public abstract class DiscreteFunctionNode: DiscreteNode {
  internal DiscreteFunctionNode(NetworkModel network, hhh10935.hhh9916.hhh9736 subtype): base(
    network, hhh10935.hhh9916.hhh13137.hhh7090, subtype) {
  }
  internal unsafe DiscreteFunctionNode(void* handle): base(handle) {
  }
  internal DiscreteFunctionNode(hhh10935.hhh13856 proxy, hhh10935.hhh9916.hhh9736 subtype): base(
    proxy, hhh10935.hhh9916.hhh13137.hhh7090, subtype) {
  }
  public override Node.Category GetCategory() {
    return Node.Category.H_CATEGORY_FUNCTION;
  }
}
public class BooleanDFNode: DiscreteFunctionNode {
  public BooleanDFNode(NetworkModel belongsTo): base(belongsTo, hhh10935.hhh9916.hhh9736.hhh15226) {
  }
  /// <summary>
  /// Accepts only a DiscreteFunctionNode for conversion, unlike the chance and decision classes,
  /// which accept any DiscreteNode.
  /// </summary>
  public BooleanDFNode(DiscreteFunctionNode node): base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh15226) {
  }
  internal unsafe BooleanDFNode(void* handle): base(handle) {
  }
}
public abstract class ConstantExpression: Expression {
  protected ConstantExpression() {
  }
}
/// <summary>
/// Holds its bool in a managed field; hhh15235 makes an unmanaged expression from it when needed.
/// </summary>
public class BooleanExpression: ConstantExpression {
  internal bool value;
  public BooleanExpression(bool boolean) {
    this.value = boolean;
  }
  public bool GetBoolean() {
    return this.value;
  }
  public override Expression.Operator GetOperator() {
    return Expression.Operator.H_OPERATOR_BOOLEAN;
  }
  /// <summary>
  /// true is passed as 1 and false as 0. A null result raises through ThrowIfNull rather than being
  /// returned.
  /// </summary>
  internal override unsafe void* hhh15235() {
    void* ptr = hhh9526.hhh11629.hhh13812(this.value?1:0);
    ExceptionIxsazo.ThrowIfNull(ptr);
    return ptr;
  }
}
/// <summary>
/// The public constructor wraps its single argument in an ExpressionList; the internal one takes a
/// list as built.
/// </summary>
public class CeilExpression: CompositeExpression {
  internal CeilExpression(ExpressionList arguments): base(arguments) {
  }
  public CeilExpression(Expression argument): base(new ExpressionList(argument)) {
  }
  public override Expression.Operator GetOperator() {
    return Expression.Operator.H_OPERATOR_CEIL;
  }
}
}
