/*
 * Discrete decision node whose constructors pass the hhh13587 value to DiscreteDecisionNode.
 * ReorderStates checks the string array with ExceptionIxsazo.ThrowArgumentIsNull, hands it to
 * hhh9526.hhh11629.hhh13399 with the node handle, and passes the status to
 * ExceptionIxsazo.ThrowException.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("b939d6d1-d37a-f680-31c0-17100a8ceac5"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class LabelledDDNode : DiscreteDecisionNode {
    internal LabelledDDNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh13587) {}
    internal LabelledDDNode(DiscreteNode node) : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh13587) {}
    internal unsafe LabelledDDNode(void* handle) : base(handle) {}
    public unsafe void ReorderStates(System.String[] order) {
      ExceptionIxsazo.ThrowArgumentIsNull(order);
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13399(this.hhh5947(), order));
    }
  }
}
