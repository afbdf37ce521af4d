namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a fast retraction
    /// needs to be initialized.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("e265427d-d7c8-9896-2bdf-00bf92e8d47c")]
    public class ExceptionFastRetraction : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException maps FastRetraction to this type. The message is the native name and
        /// description joined by ": ".
        /// </summary>
        internal ExceptionFastRetraction()
            : base(NativeApi.Codes.ErrorCode.FastRetraction)
        {
        }
        internal ExceptionFastRetraction(string message)
            : base(message)
        {
        }
    }
}
