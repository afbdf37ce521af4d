namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where an invalid name is 
    /// encountered.
    /// 
    /// @seealso <a href="#hapi_overview_limitations">Limitations</a>
    /// imposed by HAPI.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("95e1b97e-4076-9766-1830-14a2178319e6")]
    public class ExceptionInvalidName : ExceptionIxsazo
    {
        /// <summary>
        /// The switch in ThrowException maps InvalidName to this type. The message comes from the
        /// native library rather than the caller.
        /// </summary>
        internal ExceptionInvalidName()
            : base(NativeApi.Codes.ErrorCode.InvalidName)
        {
        }
        internal ExceptionInvalidName(string message)
            : base(message)
        {
        }
    }
}
