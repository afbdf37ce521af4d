namespace HAPI
{
    /// <summary>
    /// Class for handling situations where evidence is being
    /// entered by incorporating it into the model.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("4bf41399-1c06-c399-bc24-f4b4576ba14e")]
    public class ExceptionCGEvidenceIncorporated : ExceptionIxsazo
    {
        /// <summary>
        /// The message is built from the native name and description of CGEvidenceIncorporated. The
        /// string overload below uses the caller's text unchanged.
        /// </summary>
        internal ExceptionCGEvidenceIncorporated()
            : base(NativeApi.Codes.ErrorCode.CGEvidenceIncorporated)
        {
        }
        internal ExceptionCGEvidenceIncorporated(string message)
            : base(message)
        {
        }
    }
}
