namespace HAPI
{
    /// <summary>
    /// Class for handling situations where an
    /// invalid expression is present.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("ec292d12-6aee-e96d-5c29-3104dc1c0ef4")]
    public class ExceptionInvalidExpression : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException maps InvalidExpression to this type. The message text is read from the
        /// native library for that code.
        /// </summary>
        internal ExceptionInvalidExpression()
            : base(NativeApi.Codes.ErrorCode.InvalidExpression)
        {
        }
        internal ExceptionInvalidExpression(string message)
            : base(message)
        {
        }
    }
}
