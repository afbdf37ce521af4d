/*
 * Numeric discrete chance node created with the hhh14004 value. Each method forwards to an
 * hhh9526.hhh11629 function with this node's handle, and state indexes pass through hhh13784.prune
 * first. State-index, state-value and quantile results go to ExceptionIxsazo.ThrowIfUnderZero, and
 * the setter's status goes to ThrowException.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("ce0544a7-8c1c-e1b9-7545-20f819e48987"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class IntervalDCNode : DiscreteChanceNode, NumericDiscreteNode {
    internal IntervalDCNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh14004) {}
    internal IntervalDCNode(DiscreteNode node) : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh14004) {}
    internal unsafe IntervalDCNode(void* handle) : base(handle) {}
    public unsafe int GetStateIndex(double value) {
      int tmp = hhh9526.hhh11629.hhh14242(this.hhh5947(), value);
      ExceptionIxsazo.ThrowIfUnderZero(tmp);
      int result = tmp;
      return result;
    }
    public unsafe double GetStateValue(int s) {
      double tmp = hhh9526.hhh11629.hhh14471(this.hhh5947(), hhh13784.prune(s));
      ExceptionIxsazo.ThrowIfUnderZero(tmp);
      double result = tmp;
      return result;
    }
    public unsafe void SetStateValue(int s, double v) {
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12949(this.hhh5947(), hhh13784.prune(s), v));
    }
    public unsafe double GetQuantile(double probability) {
      double tmp = hhh9526.hhh11629.hhh13223(this.hhh5947(), probability);
      ExceptionIxsazo.ThrowIfUnderZero(tmp);
      double result = tmp;
      return result;
    }
  }
}
