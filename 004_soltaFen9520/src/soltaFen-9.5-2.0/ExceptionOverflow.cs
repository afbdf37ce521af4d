namespace HAPI
{
    /// <summary>
    /// Class for handling numerical overflow, d
    /// uring inference, where an error is known to be received.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("8d0e001f-28a7-e593-f001-2a7ab8907326")]
    public class ExceptionOverflow : ExceptionIxsazo
    {
        /// <summary>
        /// Created for the Overflow code. The message comes from the native error name and
        /// description, not from this class.
        /// </summary>
        internal ExceptionOverflow()
            : base(NativeApi.Codes.ErrorCode.Overflow)
        {
        }
        internal ExceptionOverflow(string message)
            : base(message)
        {
        }
    }
}
