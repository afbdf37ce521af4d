namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where there are too many values
    /// (more than 2GB) in a value container, e.g., a conditional probability table.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("b897d295-98e9-c374-7663-4c5437a79a82")]
    public class ExceptionTableTooLarge : ExceptionIxsazo
    {
        /// <summary>
        /// Created when the native code is TableTooLarge. The base class builds the message from
        /// the native name and description.
        /// </summary>
        internal ExceptionTableTooLarge()
            : base(NativeApi.Codes.ErrorCode.TableTooLarge)
        {
        }
        internal ExceptionTableTooLarge(string message)
            : base(message)
        {
        }
    }
}
