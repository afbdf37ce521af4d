namespace HAPI
{
  using System;

/**
 * A labelled module node representing a chance node with discrete states. 
 * <P><B>Class hierarchy:</B><br>
 *   <TT>Object</TT> &rarr; Haxx &rarr; Node &rarr; DiscreteNode &rarr; DiscreteChanceNode &rarr; LabelledDCNode </P>
 * @see NetworkModel
 * @see DiscreteNode
 * @see DiscreteChanceNode
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("de1c11b5-c9fa-60ae-fc4a-c6fda1b641d6")]
  public class LabelledDCNode : DiscreteChanceNode
  { 
      /** Internal. Class constructor.
        * Creates a labelled chance node.
        * @param belongsTo is the network model to which the node belongs.
      **/
      internal LabelledDCNode(NetworkModel belongsTo)
        : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh13587)
    {
    }

      /** Internal. Class constructor.
        * A node is created as a LabelledDCNode if the underlying Ixsazo node belongs to the subclasses.
        * This method is used for casting nodes that have already been created.
        * @param node is the existing node.
        **/
      internal unsafe LabelledDCNode(DiscreteNode node)
        : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh13587)
    {
    }

      /** Internal. Class constructor. 
       * Used for wrapping existing Ixsazo node objects.
       * @param ixsazoNode is the Ixsazo node.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Downcast
       **/
      internal unsafe LabelledDCNode(void* ixsazoNode)
        : base(ixsazoNode)
    {
    }

      /** Reorders the states of the node. This may change the state values and indices corresponding to the 
       * different state labels in the node domain and also the state represented by a given state value or
       * index.  However, the order in which
       * the states are enumerated in the potential tables associated with the node remains the same.
       * @param order contains a permutation of the states: The <EM>i</EM>th element is the name of the 
       * state that should have index <EM>i<EM> after the reordering.
       * @exception ExceptionUsage If order is <TT>null</TT> or 
       * it is not a permutation of the state labels of this node.</P>
       * @see #GetStateLabels
       **/
      public unsafe void ReorderStates(string[] order)
      {
        // The cast to object selects the null-checking overload. The array is checked before it
        // reaches native code.
        ExceptionIxsazo.ThrowArgumentIsNull((object) order);
        // Whether order is a permutation is decided natively and reported through the status code.
        // For states {low, high}, order {"high", "low"} makes high index 0. Potential tables keep
        // their enumeration order.
        ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13399(hhh5947(), order));
      }
  }
}
