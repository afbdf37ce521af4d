namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a numerical
    /// computation could not be performed either because the
    /// problem is too demanding or because certain numerical
    /// conditions were not satisfied.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("144e048e-fc6b-34fd-a41a-82638459fa92")]
    public class ExceptionComputationFailed : ExceptionIxsazo
    {
        /// <summary>
        /// The message comes from the native description of ComputationFailed. Like every subclass,
        /// construction sets HVBA.LastException even if it is never thrown.
        /// </summary>
        internal ExceptionComputationFailed()
            : base(NativeApi.Codes.ErrorCode.ComputationFailed)
        {
        }
        internal ExceptionComputationFailed(string message)
            : base(message)
        {
        }
    }
}
