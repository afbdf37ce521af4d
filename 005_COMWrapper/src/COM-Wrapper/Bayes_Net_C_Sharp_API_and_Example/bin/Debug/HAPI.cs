/*
 * ExceptionUsage exception: the parameterless constructor hands hhh10935.hhh9916.hhh14831.hhh6943
 * to ExceptionIxsazo, and the other passes a caller message.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("fe6d181d-d6c5-e47e-17a5-b2f40f4f54ac"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class ExceptionUsage : ExceptionIxsazo {
    internal ExceptionUsage() : base(hhh10935.hhh9916.hhh14831.hhh6943) {}
    internal ExceptionUsage(string message) : base(message) {}
  }
}
