namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a state has been 
    /// added to an otherwise finite, interval labelled node.
    /// 
    /// @seealso <a href="#hapi_overview_limitations">Limitations</a>
    /// imposed by HAPI.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("e964fe69-40f7-7cfe-4575-45368e4ed31f")]
    public class ExceptionInsufficientStateRange : ExceptionIxsazo
    {
        /// <summary>
        /// Thrown by ThrowException when the native code is InsufficientStateRange. The message is
        /// built by the base constructor from native text.
        /// </summary>
        internal ExceptionInsufficientStateRange()
            : base(NativeApi.Codes.ErrorCode.InsufficientStateRange)
        {
        }
        internal ExceptionInsufficientStateRange(string message)
            : base(message)
        {
        }
    }
}
