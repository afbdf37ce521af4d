namespace HAPI
{
    /// <summary> 
    /// Class for handling wrong passwords when reading
    /// encrypted knowledge bases.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("a87459c3-ed00-4d72-416b-ca5757143fe6")]

    public class ExceptionBadKBPassword : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException creates this for the BadKBPassword code. The message comes from the
        /// native library, not from the caller.
        /// </summary>
        internal ExceptionBadKBPassword()
            : base(NativeApi.Codes.ErrorCode.BadKBPassword)
        {
        }
        internal ExceptionBadKBPassword(string message)
            : base(message)
        {
        }
    }
}
