/*
 * Discrete function node whose constructors pass the hhh13587 value to DiscreteFunctionNode.
 * ReorderStates checks the string array with ExceptionIxsazo.ThrowArgumentIsNull, hands it to
 * hhh9526.hhh11629.hhh13399 with the node handle, and passes the returned status to
 * ExceptionIxsazo.ThrowException.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("f86231e6-0649-6070-0924-5db1f44cb75d"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class LabelledDFNode : DiscreteFunctionNode {
    internal LabelledDFNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh13587) {}
    internal LabelledDFNode(DiscreteFunctionNode node) : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh13587) {}
    internal unsafe LabelledDFNode(void* handle) : base(handle) {}
    public unsafe void ReorderStates(System.String[] order) {
      ExceptionIxsazo.ThrowArgumentIsNull(order);
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13399(this.hhh5947(), order));
    }
  }
}
