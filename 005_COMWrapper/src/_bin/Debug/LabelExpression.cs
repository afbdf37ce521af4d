/*
 * Constant expression holding a string label, which ExceptionIxsazo.ThrowArgumentIsNull checks at
 * construction and GetLabel returns unchanged. Its operator is H_OPERATOR_LABEL. hhh15235 turns
 * the label into a native pointer through hhh9526.hhh11629.hhh11996 and rejects a null result with
 * ThrowIfNull.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("9e5934c7-493b-0b91-6e8f-612f099d1006"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class LabelExpression : ConstantExpression {
    internal System.String value;
    internal LabelExpression(System.String label) {
      ExceptionIxsazo.ThrowArgumentIsNull(label);
      this.value = label;
    }
    public System.String GetLabel() {
      System.String result = value;
      return result;
    }
    public override Expression.Operator GetOperator() {
      Expression.Operator result = Expression.Operator.H_OPERATOR_LABEL;
      return result;
    }
    internal unsafe override void* hhh15235() {
      void* tmp = hhh9526.hhh11629.hhh11996(value);
      ExceptionIxsazo.ThrowIfNull(tmp);
      void* result = tmp;
      return result;
    }
  }
}
