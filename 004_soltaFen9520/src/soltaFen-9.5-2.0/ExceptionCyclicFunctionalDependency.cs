namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a functional 
    /// dependency would introduce a cycle in the network.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("c8ae78e3-3624-fb0f-812a-94e81eeb699a")]
    public class ExceptionCyclicFunctionalDependency : ExceptionIxsazo
    {
        /// <summary>
        /// The switch in ThrowException maps CyclicFunctionalDependency to this type. Its message
        /// is read from the native library for that code.
        /// </summary>
        internal ExceptionCyclicFunctionalDependency()
            : base(NativeApi.Codes.ErrorCode.CyclicFunctionalDependency)
        {
        }
        internal ExceptionCyclicFunctionalDependency(string message)
            : base(message)
        {
        }
    }
}
