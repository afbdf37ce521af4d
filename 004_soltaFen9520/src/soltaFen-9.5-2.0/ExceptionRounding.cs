namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where a rounding error occurs,
    /// that might prevent normal termination.
    /// As rounding errors are not easy to cause reproducibly, this
    /// exception will not be tested systematically, but will be
    /// added mainly as a safeguard, to prevent lockups if rounding
    /// errors ever will occur in a 'hopeless way'.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("4f244c0f-8012-b5a0-2c52-87cd596b27d6")]
    public class ExceptionRounding : ExceptionIxsazo
    {
        /// <summary>
        /// Created for the Rounding code by ExceptionIxsazo.ThrowException. The message is the
        /// native name and description, and the string overload keeps the caller's text.
        /// </summary>
        internal ExceptionRounding()
            : base(NativeApi.Codes.ErrorCode.Rounding)
        {
        }
        internal ExceptionRounding(string message)
            : base(message)
        {
        }
    }
}
