namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where a net has not been
    /// compiled.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("4970d434-90be-243d-48e4-b3a4e1b22c3b")]
    public class ExceptionNotCompiled : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException maps NotCompiled to this type. The message is the native name and
        /// description of that code.
        /// </summary>
        internal ExceptionNotCompiled()
            : base(NativeApi.Codes.ErrorCode.NotCompiled)
        {
        }
        internal ExceptionNotCompiled(string message)
            : base(message)
        {
        }
    }
}
