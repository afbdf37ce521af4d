namespace HAPI
{
    /// <summary>
    /// Class for handling situations where a DBN does not converge 
    /// towards an equilibrium.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("be898292-bd16-a911-6a4d-3531bbb364c8")]
    public class ExceptionNoEquilibrium : ExceptionIxsazo
    {
        /// <summary>
        /// The message is the native name and description of NoEquilibrium. The string overload
        /// uses the caller's text instead.
        /// </summary>
        internal ExceptionNoEquilibrium()
            : base(NativeApi.Codes.ErrorCode.NoEquilibrium)
        {
        }
        internal ExceptionNoEquilibrium(string message)
            : base(message)
        {
        }
    }
}
