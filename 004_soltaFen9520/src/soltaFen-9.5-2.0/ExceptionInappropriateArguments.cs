namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where a function is called
    /// with inappropriate arguments, e.g., operations requiring
    /// tabular distributions are called on network nodes with 
    /// other kinds of distributions.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("64438365-85d0-35dd-1920-540efc07a528")]
    public class ExceptionInappropriateArguments : ExceptionIxsazo
    {
        /// <summary>
        /// The message is the native name and description of InappropriateArguments. Construction
        /// also sets HVBA.LastException, even if the exception is never thrown.
        /// </summary>
        internal ExceptionInappropriateArguments()
            : base(NativeApi.Codes.ErrorCode.InappropriateArguments)
        {
        }
        internal ExceptionInappropriateArguments(string message)
            : base(message)
        {
        }
    }
}
