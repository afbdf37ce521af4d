/*
 * Discrete chance node whose constructors pass the hhh13587 value to DiscreteChanceNode.
 * ReorderStates checks the string array with ExceptionIxsazo.ThrowArgumentIsNull, hands it to
 * hhh9526.hhh11629.hhh13399 with the node handle, and passes the status to
 * ExceptionIxsazo.ThrowException.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("3c9b5e34-715c-5b63-b8d1-a4b248b75da6"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class LabelledDCNode : DiscreteChanceNode {
    internal LabelledDCNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh13587) {}
    internal LabelledDCNode(DiscreteNode node) : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh13587) {}
    internal unsafe LabelledDCNode(void* handle) : base(handle) {}
    public unsafe void ReorderStates(System.String[] order) {
      ExceptionIxsazo.ThrowArgumentIsNull(order);
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13399(this.hhh5947(), order));
    }
  }
}
