namespace HAPI
{
    /// <summary>
    /// Class for handling situations involving syntax errors, e.g., during
    /// parsing of expressions.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("f6a6e733-3741-ea03-1e7c-f1bef26495d7")]
    public class ExceptionSyntax : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException maps Syntax to this type. The message comes from the native library
        /// rather than the caller.
        /// </summary>
        internal ExceptionSyntax()
            : base(NativeApi.Codes.ErrorCode.Syntax)
        {
        }
        internal ExceptionSyntax(string message)
            : base(message)
        {
        }
    }
}
