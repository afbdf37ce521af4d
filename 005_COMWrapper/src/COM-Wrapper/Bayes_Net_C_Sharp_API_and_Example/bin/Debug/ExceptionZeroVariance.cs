/*
 * Exception in the ExceptionIxsazo family: the parameterless constructor supplies
 * hhh10935.hhh9916.hhh14831.hhh14655 to the base, and the other constructor passes a caller
 * message.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("623279cb-e6cc-36b5-494d-c36d96185947"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class ExceptionZeroVariance : ExceptionIxsazo {
    internal ExceptionZeroVariance() : base(hhh10935.hhh9916.hhh14831.hhh14655) {}
    internal ExceptionZeroVariance(string message) : base(message) {}
  }
}
