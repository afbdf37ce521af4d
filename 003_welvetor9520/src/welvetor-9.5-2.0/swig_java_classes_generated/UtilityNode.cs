/*
 * UtilityNode is a Node whose category is utility and whose kind is discrete; its public
 * constructor passes fixed slot, flag and phase constants to Node. Each utility getter calls one
 * native function on the node pointer from hhh5947. It passes the float to
 * ExceptionIxsazo.ThrowIfUnderZero before returning it. GenerateTable hands the native return
 * value to ExceptionIxsazo.ThrowException.
 */
namespace HAPI {
public class UtilityNode : Node {

  public UtilityNode(NetworkModel belongsTo) : base(belongsTo, NativeInterop.Constants.NodeSlot.Slot9, NativeInterop.Constants.NodeFlag.NoValue, NativeInterop.Constants.PhaseCode.Phase30) {
  }

  internal unsafe UtilityNode(void *ptr) : base(ptr) {
  }

  public override Node.Category GetCategory() {
    Node.Category ret = Node.Category.H_CATEGORY_UTILITY;
    return ret;
  }

  public override Node.Kind GetKind() {
    Node.Kind ret = Node.Kind.H_KIND_DISCRETE;
    return ret;
  }

  public unsafe void GenerateTable() {
    ExceptionIxsazo.ThrowException(
        hhh9526.hhh11629.hhh9681(hhh5947()));
  }

  public unsafe float GetExpectedUtility() {
    // Only this getter passes a second native argument, and it is fixed at 0.
    float temp = hhh9526.hhh11629.hhh16150(hhh5947(), 0);

    ExceptionIxsazo.ThrowIfUnderZero(temp);
    float ret = temp;
    return ret;
  }

  public unsafe float GetVarianceOfUtility() {
    float temp = hhh9526.hhh11629.hhh15959(hhh5947());

    ExceptionIxsazo.ThrowIfUnderZero(temp);
    float ret = temp;
    return ret;
  }

  public unsafe float GetMinUtility() {
    float temp = hhh9526.hhh11629.hhh12191(hhh5947());

    ExceptionIxsazo.ThrowIfUnderZero(temp);
    float ret = temp;
    return ret;
  }

  public unsafe float GetMaxUtility() {
    float temp = hhh9526.hhh11629.hhh11067(hhh5947());

    ExceptionIxsazo.ThrowIfUnderZero(temp);
    float ret = temp;
    return ret;
  }

  public unsafe float GetSampledUtility() {
    float temp = hhh9526.hhh11629.hhh17386(hhh5947());

    ExceptionIxsazo.ThrowIfUnderZero(temp);
    float ret = temp;
    return ret;
  }
}
}
