namespace HAPI
{
  using System;
/**
 * The function node class.
 *
 * A function node is a deterministic node variable. Its value is defined via a probability
 * distribution.
 *
 * A function node can only have chance nodes and other function nodes as parents or children.
 *
 * @see NetworkModel
 * @see Node
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("8a4dd5a4-ddc5-8655-b5d2-6e1e846d0c44")]
  public class FunctionNode : Node
  {
    /** Internal. Class constructor. Creates the object but does not create a Ixsazo node.
      * @param belongsTo is the network model to which the node belongs.
      **/
      internal FunctionNode(NetworkModel belongsTo)
        : base(belongsTo, hhh10935.hhh9916.hhh13137.hhh7090, hhh10935.hhh9916.hhh10629.hhh7213, hhh10935.hhh9916.hhh9736.hhh13587)
    {
    }

      /** Internal. Class constructor. 
       * Used for wrapping existing Ixsazo node objects.
       * @param ixsazoNode is the Ixsazo node.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Downcast
       **/
      internal unsafe FunctionNode(void* ixsazoNode)
        : base(ixsazoNode)
    {
    }

    /* Description copied from class: Node
     *
     */
    public override Node.Category GetCategory()
    {
      Node.Category result;
      result = Node.Category.H_CATEGORY_FUNCTION;
      return result;
    }

    /* Description copied from class: Node
     *
     */
    public override Node.Kind GetKind()
    {
      // Always H_KIND_OTHER, never discrete, so code that branches on kind needs its own case for
      // function nodes.
      Node.Kind result;
      result = Node.Kind.H_KIND_OTHER;
      return result;
    }

    /** Get value.
      * @returns the value.
      * @exception ExceptionIxsazo if the node value has not been set.
      **/
    public unsafe double GetValue()
    {
      double result;
      // No error code comes back with the value. The error state is checked on the next line, so
      // keep the two calls adjacent.
      double value = hhh9526.hhh11629.hhh11740(hhh5947());
      ExceptionIxsazo.ThrowException();
      result = value;
      return result;
    }

      /** Get predicted value.
        * @param time is the number of time slices ahead to predict.
        * @exception ExceptionIxsazo if this node is inactive at the specified time or the value has not been set.
        **/
      public unsafe double GetPredictedValue(System.Int32 time)
      {
        double result;
        // time is narrowed through hhh13784.prune before it reaches the native call.
        double value = hhh9526.hhh11629.hhh13570(hhh5947(), hhh13784.prune(time));
        // Unlike GetValue and GetSampledValue, failure here is read from the returned number
        // itself via ThrowIfUnderZero, not from the no-argument error check.
        ExceptionIxsazo.ThrowIfUnderZero(value);
        result = value;
        return result;
      }

    /** Get sampled value.
      * @returns the sampled value.
      * @exception ExceptionIxsazo If the node is not instantiated, or if a sample operation has not been performed.
      **/
    public unsafe double GetSampledValue()
    {
      double result;
      // Same pattern as GetValue. The value is read first, then the error state is checked before
      // the value is returned.
      double value = hhh9526.hhh11629.hhh13911(hhh5947());
      ExceptionIxsazo.ThrowException();
      result = value;
      return result;
    }
  }
}
