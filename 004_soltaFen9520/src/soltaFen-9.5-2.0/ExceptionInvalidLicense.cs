namespace HAPI
{
    /// <summary> /// Class for handling situations where an invalid license
    /// is encountered.
    /// </summary> 
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("e848e52a-008a-fe15-24f9-63fc02c2726d")]
    public class ExceptionInvalidLicense : ExceptionIxsazo
    {
        /// <summary>
        /// Created for the InvalidLicense code. The message is the native error name and
        /// description joined by ": ".
        /// </summary>
        internal ExceptionInvalidLicense()
            : base(NativeApi.Codes.ErrorCode.InvalidLicense)
        {
        }
        internal ExceptionInvalidLicense(string message)
            : base(message)
        {
        }
    }
}
