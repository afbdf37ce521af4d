namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a conditional probability is
    /// encountered with the form "P(X | Y) = constant". 
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("267c4332-13eb-ca59-d462-bb0b3a5c7481")]
    public class ExceptionCompressed : ExceptionIxsazo
    {
        /// <summary>
        /// Created for the Compressed error code. The message is the native "name: description"
        /// text rather than anything supplied here.
        /// </summary>
        internal ExceptionCompressed()
            : base(NativeApi.Codes.ErrorCode.Compressed)
        {
        }
        internal ExceptionCompressed(string message)
            : base(message)
        {
        }
    }
}
