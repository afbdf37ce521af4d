namespace HAPI
{
    /// <summary>
    /// Class for handling inconsistencies in evidence or
    /// domains, or numerical underflow, where an error is 
    /// known to be received.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("01daf887-4b7c-6b34-a908-e50a2dae9742")]
    public class ExceptionInconsistencyOrUnderflow : ExceptionIxsazo
    {
        /// <summary>
        /// Created for the InconsistencyOrUnderflow code. The message comes from the native library
        /// as "name: description", not from this class.
        /// </summary>
        internal ExceptionInconsistencyOrUnderflow()
            : base(NativeApi.Codes.ErrorCode.InconsistencyOrUnderflow)
        {
        }
        internal ExceptionInconsistencyOrUnderflow(string message)
            : base(message)
        {
        }
    }
}
