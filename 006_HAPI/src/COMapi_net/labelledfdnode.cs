namespace HAPI
{
  using System;

/**
 *  A labelled module node representing a function node with discrete states. 
 * <P><B>Class hierarchy:</B><br>
 *   <TT>Object</TT> &rarr; Haxx &rarr; Node &rarr; DiscreteNode &rarr; DiscreteFunctionNode &rarr LabelledDFNode </P>
 * @see NetworkModel
 * @see DiscreteNode
 * @see DiscreteFunctionNode
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("bfda28cb-eb6e-e127-4a11-05e3d3bb75e0")]
  public class LabelledDFNode : DiscreteFunctionNode
  { 
      /** Internal.  Class constructor.
        * Creates a labelled function node.
        * @param belongsTo is the network model to which the node belongs.
        **/
      internal LabelledDFNode(NetworkModel belongsTo)
        : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh13587)
    {
    }

      /** Internal. Class constructor.
        * A node is created as a LabelledDFNode if the underlying Ixsazo node belongs to the subclasses.
        * This method is used for casting nodes that have already been created.
        * @param node is the existing node.
        **/
      internal unsafe LabelledDFNode(DiscreteFunctionNode node)
        : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh13587)
    {
    }

      /** Internal. Class constructor. 
       * Used for wrapping existing Ixsazo node objects.
       * @param ixsazoNode is the Ixsazo node.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Downcast
       **/
      internal unsafe LabelledDFNode(void* ixsazoNode)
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
        // The permutation check is native and reported through the status code. For states {x, y},
        // order {"y", "x"} gives y index 0. A repeated or unknown label is rejected.
        ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13399(hhh5947(), order));
      }
  }
}
