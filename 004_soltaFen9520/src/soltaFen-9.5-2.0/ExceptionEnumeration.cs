namespace HAPI
{
    /// <summary>
    /// Class for handling situations where an enumeration
    /// of an infinite set is attempted.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("31723b01-a0d9-369b-3165-5ce7ecf058dc")]
    public class ExceptionEnumeration : ExceptionIxsazo
    {
        /// <summary>
        /// The message is the native name and description of the Enumeration code, in the base
        /// class's "name: description" form.
        /// </summary>
        internal ExceptionEnumeration()
            : base(NativeApi.Codes.ErrorCode.Enumeration)
        {
        }
        internal ExceptionEnumeration(string message)
            : base(message)
        {
        }
    }
}
