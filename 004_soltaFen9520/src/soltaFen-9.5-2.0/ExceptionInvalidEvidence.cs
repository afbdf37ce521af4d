namespace HAPI
{
    /// <summary>
    /// Class for handling situations where an
    /// invalid evidence object has been used.
    /// 
    /// @seealso <a href="#hapi_overview_limitations">Limitations</a>
    /// imposed by HAPI.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("968b2c42-1cbc-79cd-a191-a503e3e9766b")]
    public class ExceptionInvalidEvidence : ExceptionIxsazo
    {
        /// <summary>
        /// The message is the native name and description of InvalidEvidence. The string overload
        /// keeps the caller's text instead of looking it up.
        /// </summary>
        internal ExceptionInvalidEvidence()
            : base(NativeApi.Codes.ErrorCode.InvalidEvidence)
        {
        }
        internal ExceptionInvalidEvidence(string message)
            : base(message)
        {
        }
    }
}
