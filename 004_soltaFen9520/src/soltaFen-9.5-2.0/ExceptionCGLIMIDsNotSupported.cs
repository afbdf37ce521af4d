namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where LIMIDs
    /// with conditional Gaussian nodes are present.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("b6a2ac28-a279-7161-cc9f-71b9754eedc5")]
    public class ExceptionCGLIMIDsNotSupported : ExceptionIxsazo
    {
        /// <summary>
        /// Thrown by the switch in ExceptionIxsazo.ThrowException for CGLIMIDsNotSupported. The
        /// text comes from the native error name and description.
        /// </summary>
        internal ExceptionCGLIMIDsNotSupported()
            : base(NativeApi.Codes.ErrorCode.CGLIMIDsNotSupported)
        {
        }
        internal ExceptionCGLIMIDsNotSupported(string message)
            : base(message)
        {
        }
    }
}
