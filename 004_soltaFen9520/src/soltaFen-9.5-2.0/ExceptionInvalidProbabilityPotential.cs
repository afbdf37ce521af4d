namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a probability potential
    /// is received, which is not valid, e.g. does not sum to unity, 
    /// is not normalized (integrate to unity). 
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("b4701b8a-27c4-91b9-426a-ab97d9dc4618")]
    public class ExceptionInvalidProbabilityPotential : ExceptionIxsazo
    {
        /// <summary>
        /// The message is the native name and description of InvalidProbabilityPotential. The
        /// string overload bypasses that lookup and keeps the given text.
        /// </summary>
        internal ExceptionInvalidProbabilityPotential()
            : base(NativeApi.Codes.ErrorCode.InvalidProbabilityPotential)
        {
        }
        internal ExceptionInvalidProbabilityPotential(string message)
            : base(message)
        {
        }
    }
}
