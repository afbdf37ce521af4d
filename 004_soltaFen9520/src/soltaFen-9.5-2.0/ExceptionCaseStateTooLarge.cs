namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a value of a
    /// case variable is too large.
    /// 
    /// @seealso <a href="#hapi_overview_limitations">Limitations</a>
    /// imposed by HAPI.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("31bbf1d6-4a5c-db2d-753a-2dbad7003393")]
    public class ExceptionCaseStateTooLarge : ExceptionIxsazo
    {
        /// <summary>
        /// The message is taken from the native library for CaseStateTooLarge. Both constructors
        /// are internal, so only this assembly can create the exception.
        /// </summary>
        internal ExceptionCaseStateTooLarge()
            : base(NativeApi.Codes.ErrorCode.CaseStateTooLarge)
        {
        }
        internal ExceptionCaseStateTooLarge(string message)
            : base(message)
        {
        }
    }
}
