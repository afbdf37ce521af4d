/*
 * Wraps a continuous chance node. The public constructor creates one in a given network with three
 * fixed values from hhh10935.hhh9916, and the pointer constructor serves existing nodes. Each
 * native method reads this node's pointer through hhh5947 and checks the result by its type:
 * status codes go to ThrowException, most doubles to ThrowIfUnderZero, flags to CheckBoolean and
 * table pointers to Table.hhh7856. Every uint index, case number and time step is passed through
 * hhh13784.prune first.
 */
namespace HAPI {
public class ContinuousChanceNode : Node {
  public ContinuousChanceNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh13137.hhh15142, hhh10935.hhh9916.hhh10629.hhh16115, hhh10935.hhh9916.hhh9736.hhh13587) {
  }

  internal unsafe ContinuousChanceNode(void* p) : base(p) {
  }

  public unsafe Table GetExperienceTable() {
    Table result = Table.hhh7856(hhh9526.hhh11629.hhh11435(hhh5947()));
    return result;
  }

  public unsafe bool HasExperienceTable() {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh12557(hhh5947()));
  }

  /// <summary>
  /// These two return constants without reading the pointer, so they answer even when IsAlive is
  /// false.
  /// </summary>
  public override Category GetCategory() {
    return Category.H_CATEGORY_CHANCE;
  }

  public override Kind GetKind() {
    return Kind.H_KIND_CONTINUOUS;
  }

  public unsafe bool CaseIsSet(uint c) {
    return ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh12247(hhh5947(), hhh13784.prune(c)));
  }

  public unsafe void EnterValue(double value) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13979(hhh5947(), (double)value));
  }

  public unsafe void UnsetCase(uint c) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh6794(hhh5947(), hhh13784.prune(c)));
  }

  public unsafe void RetractFindings() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh17225(hhh5947()));
  }

  public unsafe double GetAlpha(uint i) {
    double a = hhh9526.hhh11629.hhh14340(hhh5947(), hhh13784.prune(i));
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetBeta(ContinuousChanceNode parent, uint i) {
    // parent is checked for null and for liveness before either pointer is read.
    ExceptionIxsazo.ThrowArgumentIsNull(parent);
    ExceptionIxsazo.ThrowArgumentNotAlive(!parent.IsAlive());
    double a = hhh9526.hhh11629.hhh11147(hhh5947(), parent.hhh5947(), hhh13784.prune(i));
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetCaseValue(uint c) {
    // Unlike the other double getters, this value skips ThrowIfUnderZero; errors are checked
    // afterwards through the parameterless ThrowException.
    double result = hhh9526.hhh11629.hhh14622(hhh5947(), hhh13784.prune(c));
    ExceptionIxsazo.ThrowException();
    return result;
  }

  public unsafe Table GetDistribution() {
    Table result = Table.hhh7856(hhh9526.hhh11629.hhh15374(hhh5947()));
    return result;
  }

  public unsafe double GetEnteredValue() {
    double a = hhh9526.hhh11629.hhh12048(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetGamma(uint i) {
    double a = hhh9526.hhh11629.hhh14458(hhh5947(), hhh13784.prune(i));
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetMean() {
    double a = hhh9526.hhh11629.hhh16725(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetPropagatedValue() {
    double a = hhh9526.hhh11629.hhh15729(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetSampledValue() {
    double a = hhh9526.hhh11629.hhh13911(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetVariance() {
    double a = hhh9526.hhh11629.hhh12774(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetPredictedMean(uint time) {
    // time is pruned like the other uint arguments. GetPredictedVariance follows the same pattern
    // with its own native call.
    double a = hhh9526.hhh11629.hhh17181(hhh5947(), hhh13784.prune(time));
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe double GetPredictedVariance(uint time) {
    double a = hhh9526.hhh11629.hhh13555(hhh5947(), hhh13784.prune(time));
    ExceptionIxsazo.ThrowIfUnderZero(a);
    return a;
  }

  public unsafe void SetAlpha(double alpha, uint i) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh16604(hhh5947(), (double)alpha, hhh13784.prune(i)));
  }

  public unsafe void SetBeta(double beta, ContinuousChanceNode parent, uint i) {
    // parent gets no separate check here: a null parent fails with NullReferenceException at
    // parent.hhh5947(), and a dead one fails with ExceptionObjectNotAlive.
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10342(hhh5947(), (double)beta, parent.hhh5947(), hhh13784.prune(i)));
  }

  public unsafe void SetCaseValue(uint c, double value) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh17713(hhh5947(), hhh13784.prune(c), (double)value));
  }

  public unsafe void SetGamma(double gamma, uint i) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh8435(hhh5947(), (double)gamma, hhh13784.prune(i)));
  }
}
}
