namespace HAPI
{
    /// <summary>
    /// Class for handling situations that would require changing
    /// existing functional dependencies, e.g., an attempt to change 
    /// the identity of a deterministic node.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("25bd633a-8755-6059-1d32-064185e0da7d")]
    public class ExceptionFunctionalDependency : ExceptionIxsazo
    {
        /// <summary>
        /// The message comes from the native library for FunctionalDependency. The string overload
        /// skips that lookup and keeps the caller's text.
        /// </summary>
        internal ExceptionFunctionalDependency()
            : base(NativeApi.Codes.ErrorCode.FunctionalDependency)
        {
        }
        internal ExceptionFunctionalDependency(string message)
            : base(message)
        {
        }
    }
}
