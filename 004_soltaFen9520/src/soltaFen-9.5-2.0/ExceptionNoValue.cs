namespace HAPI
{
    /// <summary>
    /// Class for handling situations where no value is assigned
    /// to an attribute. In order to avoid an exception, an 
    /// appropriate default value must be assigned to the attribute.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("a3ae4123-22dd-1414-a091-07da2183ad39")]
    public class ExceptionNoValue : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException creates this for the NoValue code. The base constructor builds its
        /// message from the native "name: description" strings.
        /// </summary>
        internal ExceptionNoValue()
            : base(NativeApi.Codes.ErrorCode.NoValue)
        {
        }
        internal ExceptionNoValue(string message)
            : base(message)
        {
        }
    }
}
