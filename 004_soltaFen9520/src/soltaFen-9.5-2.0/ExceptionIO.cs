namespace HAPI
{
    /// <summary>
    /// Class for handling situations where an IO operation fails.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("cbc05f3c-107f-5ce6-b12b-5751b38084c6")]
    public class ExceptionIO : ExceptionIxsazo
    {
        /// <summary>
        /// Created for the IO error code by ExceptionIxsazo.ThrowException. The message is the
        /// native name and description.
        /// </summary>
        internal ExceptionIO()
            : base(NativeApi.Codes.ErrorCode.IO)
        {
        }
        internal ExceptionIO(string message)
            : base(message)
        {
        }
    }
}
