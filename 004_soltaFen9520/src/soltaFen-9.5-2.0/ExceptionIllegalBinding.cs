/*
 * Exception for the IllegalBinding code, thrown by ExceptionIxsazo.ThrowException when the native
 * library reports that code.
 */
namespace HAPI
{
    /// <summary>
    /// Class for handling situations where an expected binding
    /// fails.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("92cb91cc-ccdf-786d-fb43-43d3c72813b7")]
    public class ExceptionIllegalBinding : ExceptionIxsazo
    {
        internal ExceptionIllegalBinding()
            : base(NativeApi.Codes.ErrorCode.IllegalBinding)
        {
        }
        /// <summary>
        /// Uses the given text as the whole message instead of the native name and description.
        /// </summary>
        internal ExceptionIllegalBinding(string message)
            : base(message)
        {
        }
    }
}
