namespace HAPI
{
  using System;

/**
 * A labelled module node representing a decision node with discrete states. 
 * <P><B>Class hierarchy:</B><br>
 *   <TT>Object</TT> &rarr; Haxx &rarr; Node &rarr; DiscreteNode &rarr; DiscreteDecisionNode &rarr LabelledDDNode </P>
 * @see NetworkModel
 * @see DiscreteNode
 * @see DiscreteDecisionNode
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("d8e8bae5-72b8-0cee-2a2e-c56b85d5ecd2")]
  public class LabelledDDNode : DiscreteDecisionNode
  { 
      /** Internal. Class constructor.
        * Creates a labelled decision node.
        * @param belongsTo is the network model to which the node belongs.
        **/
      internal LabelledDDNode(NetworkModel belongsTo)
        : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh13587)
    {
    }

      /** Internal. Class constructor.
        * A node is created as a LabelledDDNode if the underlying Ixsazo node belongs to the subclasses.
        * This method is used for casting nodes that have already been created.
        * @param node is the existing node.
        **/
      internal unsafe LabelledDDNode(DiscreteNode node)
        : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh13587)
    {
    }

      /** Internal. Class constructor. 
       * Used for wrapping existing Ixsazo node objects.
       * @param ixsazoNode is the Ixsazo node.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Downcast
       **/
      internal unsafe LabelledDDNode(void* ixsazoNode)
        : base(ixsazoNode)
    {
    }

      /** Reorders the states of the node.  This may change both the state values and indices and the labels corresponding to the different states in the node domain.
       * @param order contains a permutation of the states: The <EM>i</EM>th element is the name of the state that 
       * should have index <EM>i</EM> after the reordering.
       * @exception ExceptionUsage If order is <TT>null</TT> or
       * it is not a permutation of the state labels of this node.</P>
       * @see #GetStateLabels
       **/
      public unsafe void ReorderStates(string[] order)
      {
        // The cast to object selects the null-checking overload, so the array is checked before
        // the native call.
        ExceptionIxsazo.ThrowArgumentIsNull((object) order);
        // The permutation check is native and reported through the status code. For states {a, b,
        // c}, order {"c", "a", "b"} gives c index 0, a index 1 and b index 2.
        ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13399(hhh5947(), order));
      }
  }
}
