namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a division by zero
    /// occurs during updating, e.g., updating a 
    /// network with a deterministic node.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("fe1b69b1-5525-bcf0-b36c-ce4995e93d6e")]
    public class ExceptionDivisionByZero : ExceptionIxsazo
    {
        /// <summary>
        /// Thrown by ThrowException for DivisionByZero. The message is native text, not built from
        /// any value in this class.
        /// </summary>
        internal ExceptionDivisionByZero()
            : base(NativeApi.Codes.ErrorCode.DivisionByZero)
        {
        }
        internal ExceptionDivisionByZero(string message)
            : base(message)
        {
        }
    }
}
