namespace HAPI
{
    /// <summary>
    /// Class for handling situations where an object oriented Bayesian
    /// network contains cyclic instance hierarchies.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("1210af64-bff0-ccb4-df3d-76520451aa08")]
    public class ExceptionCyclicInstanceHierarchy : ExceptionIxsazo
    {
        /// <summary>
        /// The message is the native name and description of CyclicInstanceHierarchy. The string
        /// overload bypasses that lookup and uses the text as given.
        /// </summary>
        internal ExceptionCyclicInstanceHierarchy()
            : base(NativeApi.Codes.ErrorCode.CyclicInstanceHierarchy)
        {
        }
        internal ExceptionCyclicInstanceHierarchy(string message)
            : base(message)
        {
        }
    }
}
