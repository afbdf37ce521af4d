/*
 * Exception for the Demo error code, which ExceptionIxsazo.ThrowException turns into this type.
 */
namespace HAPI
{
    /// <summary>
    /// Class for handling restrictions of the Evaluation edition.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("ddaec9b6-44ad-dfe0-e13b-1fb39fc0b14e")]
    public class ExceptionDemo : ExceptionIxsazo
    {
        /// <summary>
        /// The base turns the Demo code into a "name: description" message taken from the native
        /// library.
        /// </summary>
        internal ExceptionDemo()
            : base(NativeApi.Codes.ErrorCode.Demo)
        {
        }
        internal ExceptionDemo(string message)
            : base(message)
        {
        }
    }
}
