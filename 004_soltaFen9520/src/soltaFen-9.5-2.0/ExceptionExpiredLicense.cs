namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a demo license has 
    /// expired when compiled.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("003579b9-371d-3d03-8a6b-fbfb81d08260")]
    public class ExceptionExpiredLicense : ExceptionIxsazo
    {
        /// <summary>
        /// Created when the native code is ExpiredLicense. The message text is looked up from the
        /// native library for that code.
        /// </summary>
        internal ExceptionExpiredLicense()
            : base(NativeApi.Codes.ErrorCode.ExpiredLicense)
        {
        }
        internal ExceptionExpiredLicense(string message)
            : base(message)
        {
        }
    }
}
