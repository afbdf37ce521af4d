namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where there is not enough
    /// sample data to complete learning of probability distributions.
    /// This is typically caused by some parent state never appearing
    /// in the sample data.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("9d2c3243-ebc7-5680-a598-78d59b6e7572")]
    public class ExceptionLowDensity : ExceptionIxsazo
    {
        /// <summary>
        /// Created for the LowDensity code by ExceptionIxsazo.ThrowException. The text comes from
        /// the native library, not from the caller.
        /// </summary>
        internal ExceptionLowDensity()
            : base(NativeApi.Codes.ErrorCode.LowDensity)
        {
        }
        internal ExceptionLowDensity(string message)
            : base(message)
        {
        }
    }
}
