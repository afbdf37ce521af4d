/*
 * Exception for the InvalidStateValues code; as with each subclass here, the base constructor
 * stores the new instance in HVBA.LastException.
 */
namespace HAPI
{
    /// <summary>
    /// Class for handling situations where state values 
    /// are illegal.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("a59129d6-e616-cf8b-510c-922cd35b75bf")]
    public class ExceptionInvalidStateValues : ExceptionIxsazo
    {
        /// <summary>
        /// The message comes from the native library's name and description for InvalidStateValues.
        /// </summary>
        internal ExceptionInvalidStateValues()
            : base(NativeApi.Codes.ErrorCode.InvalidStateValues)
        {
        }
        internal ExceptionInvalidStateValues(string message)
            : base(message)
        {
        }
    }
}
