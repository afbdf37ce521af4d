namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a normalization 
    /// is performed which is incompatible with the normalization
    /// status of a finding. For example, if normalization on a separator
    /// is performed when it has been enforced by the write_normalized function.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("130be520-68d4-4904-4eb6-6a93ea1a2e48")]
    public class ExceptionNormalization : ExceptionIxsazo
    {
        /// <summary>
        /// Created when the native code is Normalization. The message is read from the native
        /// library, and construction also records this as HVBA.LastException.
        /// </summary>
        internal ExceptionNormalization()
            : base(NativeApi.Codes.ErrorCode.Normalization)
        {
        }
        internal ExceptionNormalization(string message)
            : base(message)
        {
        }
    }
}
