namespace HAPI
{
    /// <summary>
    /// Class for handling situations where
    /// an argument has been deleted.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("e1f7dd55-a288-5aff-1c7f-4735264e07a6")]
    public class ExceptionArgumentNotAlive : ExceptionIxsazo
    {
        /// <summary>
        /// Uses the fixed ErrorMessages text instead of a native error code. Constructing it still
        /// records it as HVBA.LastException.
        /// </summary>
        internal ExceptionArgumentNotAlive()
            : base(ErrorMessages.ArgumentNotAlive)
        {
        }
        internal ExceptionArgumentNotAlive(string message)
            : base(message)
        {
        }
    }
}
