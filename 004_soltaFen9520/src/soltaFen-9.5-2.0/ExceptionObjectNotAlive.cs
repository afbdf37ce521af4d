namespace HAPI
{
    /// <summary> 
    /// Class for handling situations where a deleted object is
    /// used.
    /// @seealso <a href="#hapi_overview_limitations">Limitations</a>
    /// imposed by HAPI.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("69c8d12c-f1d1-fc96-1954-d8c3a0b0bd1d")]
    public class ExceptionObjectNotAlive : ExceptionIxsazo
    {
        /// <summary>
        /// Uses the fixed ErrorMessages.ObjectNotAlive text, so the switch in
        /// ExceptionIxsazo.ThrowException has no case that produces this type.
        /// </summary>
        internal ExceptionObjectNotAlive()
            : base(ErrorMessages.ObjectNotAlive)
        {
        }
        internal ExceptionObjectNotAlive(string message)
            : base(message)
        {
        }
    }
}
