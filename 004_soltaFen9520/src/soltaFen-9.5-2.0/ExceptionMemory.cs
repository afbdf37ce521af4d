/*
 * Exception for the Memory code, raised by ThrowException when the native library reports low
 * memory.
 */
namespace HAPI
{
    /// <summary> 
    /// Class for handling situations of low memory.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("24ec8cad-b604-5d97-8108-f4b4d9a54bdd")]
    public class ExceptionMemory : ExceptionIxsazo
    {
        internal ExceptionMemory()
            : base(NativeApi.Codes.ErrorCode.Memory)
        {
        }
        /// <summary>
        /// A custom message replaces the native "name: description" text; the base still records
        /// the instance in LastException.
        /// </summary>
        internal ExceptionMemory(string message)
            : base(message)
        {
        }
    }
}
