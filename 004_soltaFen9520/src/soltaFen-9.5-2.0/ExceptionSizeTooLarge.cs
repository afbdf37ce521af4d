namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a node relation or functional
    /// relation is too large.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("91b0aa43-46b3-1c90-6b74-042d251cd77f")]
    public class ExceptionSizeTooLarge : ExceptionIxsazo
    {
        /// <summary>
        /// The message is the native name and description of SizeTooLarge, joined by the base
        /// constructor with ": ".
        /// </summary>
        internal ExceptionSizeTooLarge()
            : base(NativeApi.Codes.ErrorCode.SizeTooLarge)
        {
        }
        internal ExceptionSizeTooLarge(string message)
            : base(message)
        {
        }
    }
}
