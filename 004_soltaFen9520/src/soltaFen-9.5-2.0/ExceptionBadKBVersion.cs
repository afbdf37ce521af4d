namespace HAPI
{
    /// <summary> 
    /// Class for handling knowledge bases produced by a
    /// Ixsazo version that is later than the one currently
    /// being used.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("0e6fd59c-ceb2-8454-fc62-b26d43990b29")]
    public class ExceptionBadKBVersion : ExceptionIxsazo
    {
        /// <summary>
        /// Created by ExceptionIxsazo.ThrowException when the native code is BadKBVersion. The
        /// message text is looked up natively for that code.
        /// </summary>
        internal ExceptionBadKBVersion()
            : base(NativeApi.Codes.ErrorCode.BadKBVersion)
        {
        }
        internal ExceptionBadKBVersion(string message)
            : base(message)
        {
        }
    }
}
