/*
 * Function node created with the hhh7090, hhh7213 and hhh13587 values passed to Node; it reports
 * category H_CATEGORY_FUNCTION and kind H_KIND_OTHER. Each value getter calls hhh9526.hhh11629
 * with the node handle. GetValue and GetSampledValue read the double and then call
 * ExceptionIxsazo.ThrowException with no argument. GetPredictedValue passes the time through
 * hhh13784.prune and sends its result to ThrowIfUnderZero.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("73faa4cf-a90c-4dc4-0979-d146e86dbc07"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class FunctionNode : Node {
    internal FunctionNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh13137.hhh7090, hhh10935.hhh9916.hhh10629.hhh7213, hhh10935.hhh9916.hhh9736.hhh13587){}
    internal unsafe FunctionNode(void* handle) : base(handle) {}
    public override Node.Category GetCategory() {
      Node.Category result = Node.Category.H_CATEGORY_FUNCTION;
      return result;
    }
    public override Node.Kind GetKind() {
      Node.Kind result = Node.Kind.H_KIND_OTHER;
      return result;
    }
    public unsafe double GetValue() {
      double result;
      double value = hhh9526.hhh11629.hhh11740(this.hhh5947());
      ExceptionIxsazo.ThrowException();
      result = value;
      return result;
    }
    public unsafe double GetPredictedValue(int time) {
      double tmp = hhh9526.hhh11629.hhh13570(this.hhh5947(), hhh13784.prune(time));
      ExceptionIxsazo.ThrowIfUnderZero(tmp);
      double result = tmp;
      return result;
    }
    public unsafe double GetSampledValue() {
      double result;
      double value = hhh9526.hhh11629.hhh13911(this.hhh5947());
      ExceptionIxsazo.ThrowException();
      result = value;
      return result;
    }
  }
}
