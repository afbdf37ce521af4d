/*
 * Exception for knowledge bases in the wrong format. ExceptionIxsazo.ThrowException throws it when
 * the native library reports the BadKBFormat code.
 */
namespace HAPI
{
    /// <summary> 
    /// Class for handling knowledge bases with the wrong format.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("9f9ec7d5-1af4-df6c-0fa6-858c733e2aec")]
    public class ExceptionBadKBFormat : ExceptionIxsazo
    {
        /// <summary>
        /// The base builds the message from the native name and description of BadKBFormat.
        /// </summary>
        internal ExceptionBadKBFormat()
            : base(NativeApi.Codes.ErrorCode.BadKBFormat)
        {
        }
        internal ExceptionBadKBFormat(string message)
            : base(message)
        {
        }
    }
}
