namespace HAPI
{
    /// <summary>
    /// Class for handling situations during parsing of knowledge
    /// bases, where the input cannot be read or cannot be interpreted.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("a6e68a1a-58f8-259b-ed9f-b4bb7e188530")]
    public class ExceptionParse : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException maps Parse to this type. Its message text is looked up from the native
        /// library for that code.
        /// </summary>
        internal ExceptionParse()
            : base(NativeApi.Codes.ErrorCode.Parse)
        {
        }
        internal ExceptionParse(string message)
            : base(message)
        {
        }
    }
}
