namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where a locale
    /// is not defined in a session, knowledge base or compiled net.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("a03b4553-afcc-c638-ae92-3ec3553501c3")]
    public class ExceptionLocale : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException maps Locale to this type. The message is the native name and description
        /// for that code.
        /// </summary>
        internal ExceptionLocale()
            : base(NativeApi.Codes.ErrorCode.Locale)
        {
        }
        internal ExceptionLocale(string message)
            : base(message)
        {
        }
    }
}
