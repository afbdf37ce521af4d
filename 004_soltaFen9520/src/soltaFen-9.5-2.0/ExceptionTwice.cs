namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a class cannot be
    /// instantiated twice, e.g., tried to use "addCaseData.. after
    /// having called <code>done()</code>.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("c0917fbb-9edd-1cc5-b729-8dc503fd282b")]
    public class ExceptionTwice : ExceptionIxsazo
    {
        /// <summary>
        /// The message is the native text for the Twice code. Construction sets HVBA.LastException
        /// even when the exception is not thrown.
        /// </summary>
        internal ExceptionTwice()
            : base(NativeApi.Codes.ErrorCode.Twice)
        {
        }
        internal ExceptionTwice(string message)
            : base(message)
        {
        }
    }
}
