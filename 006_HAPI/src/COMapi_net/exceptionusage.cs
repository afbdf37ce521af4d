namespace HAPI
{
  using System;

/**
 * Exception for usage errors.
 * @see HAPI
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("e87a7be5-e176-4a3b-4013-5b0789605882")]
  public class ExceptionUsage : ExceptionIxsazo
  { /** Class constructor.
    * @param message is the exception message.
    **/
      internal ExceptionUsage()
        : base(hhh10935.hhh9916.hhh14831.hhh6943)
    {
    }

      /// <summary>
      /// Passes the caller's own message to ExceptionIxsazo, instead of the fixed argument the
      /// parameterless constructor above forwards.
      /// </summary>
      internal ExceptionUsage(System.String message)
        : base(message)
    {
    }
  }
}
