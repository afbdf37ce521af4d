namespace HAPI
{
    /// <summary>
    /// Class for handling situations where an attempt is
    /// made to introduce a cycle in a domain.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("dc497785-c4ad-22cc-b90e-c31a6fb28ddf")]
    public class ExceptionCyclicNetwork : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException creates this when the native code is CyclicNetwork. The base constructor
        /// supplies the native message text.
        /// </summary>
        internal ExceptionCyclicNetwork()
            : base(NativeApi.Codes.ErrorCode.CyclicNetwork)
        {
        }
        internal ExceptionCyclicNetwork(string message)
            : base(message)
        {
        }
    }
}
