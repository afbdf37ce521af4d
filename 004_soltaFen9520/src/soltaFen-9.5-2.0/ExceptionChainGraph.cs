namespace HAPI
{
    /// <summary>
    /// Class for handling situations where the underlying 
    /// DAG is not a chain graph.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("6ddfac99-abcb-b447-bd18-dfbcc5197cc0")]
    public class ExceptionChainGraph : ExceptionIxsazo
    {
        /// <summary>
        /// ThrowException maps the ChainGraph code to this type. The message is the native name and
        /// description of that code.
        /// </summary>
        internal ExceptionChainGraph()
            : base(NativeApi.Codes.ErrorCode.ChainGraph)
        {
        }
        internal ExceptionChainGraph(string message)
            : base(message)
        {
        }
    }
}
