namespace HAPI
{
  using System;

/**
 * Exception for as sample operation fails due to zero variance.
 * @see HAPI
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("a2320e65-fa40-89cb-41ab-5b0f3088eb8e")]
  public class ExceptionZeroVariance : ExceptionIxsazo
  { /** Class constructor.
    * @param message is the exception message.
    **/
      internal ExceptionZeroVariance()
        : base(hhh10935.hhh9916.hhh14831.hhh14655)
    {
    }

      /// <summary>
      /// Passes the caller's own message to ExceptionIxsazo, instead of the fixed
      /// hhh10935.hhh9916.hhh14831 argument the parameterless constructor forwards.
      /// </summary>
      internal ExceptionZeroVariance(System.String message)
        : base(message)
    {
    }
  }
}
