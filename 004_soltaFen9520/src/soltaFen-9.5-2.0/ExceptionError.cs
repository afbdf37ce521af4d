/*
 * Exception for the generic Error code; ThrowException maps that code here rather than to the base
 * class.
 */
namespace HAPI
{
    /// <summary>
    /// Class for handling miscellaneous errors.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("4da60318-da9b-0447-48c1-21f69cc79893")]
    public class ExceptionError : ExceptionIxsazo
    {
        /// <summary>
        /// Takes its message from the native name and description of the Error code.
        /// </summary>
        internal ExceptionError()
            : base(NativeApi.Codes.ErrorCode.Error)
        {
        }
        internal ExceptionError(string message)
            : base(message)
        {
        }
    }
}
