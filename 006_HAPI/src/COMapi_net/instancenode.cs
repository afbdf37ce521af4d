namespace HAPI
{
  using System;

/**
 * This class represents an instance node.  An instance node 
 * is a node containing an input instance.  During inference in the network,
 * instance nodes are converted into their instance.
 *
 * @see InstanceNode
 * @see NetworkModel
 * @see Node
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("34ba472e-d76e-6e77-ec33-650b1e7bfc54")]
  public class InstanceNode : Node
  { /** Internal. Class constructor. Creates an instance node in the Ixsazo network.
    * @param home is the class containing the instance node.
    * @param instanceOf is the class object that this node is to be an instance of.
    * @exception ExceptionUsage If any argument is <TT>null</TT>.
    * @exception ExceptionObjectNotAlive If the home or instanceOf argument is not alive.
    **/
      internal unsafe InstanceNode(Class home, Class instanceOf)
    {
      ExceptionIxsazo.ThrowArgumentIsNull(home == null || instanceOf == null);
      ExceptionIxsazo.ThrowArgumentNotAlive(!home.IsAlive() || !instanceOf.IsAlive());
      void* ixsazoNode = hhh9526.hhh11629.hhh8580(home.hhh5947(), instanceOf.hhh5947());
      ExceptionIxsazo.ThrowIfNull(ixsazoNode);
      hhh8016 = new hhh10935.hhh13856(this, ixsazoNode);
      hhh9526.hhh11629.hhh16815(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
    }

      /** Internal. Class constructor. 
       * Used for wrapping existing Ixsazo node objects.
       * @param ixsazoNode is the Ixsazo node.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Downcast
       **/
      internal unsafe InstanceNode(void* ixsazoNode)
        : base(ixsazoNode)
    {
    }

    /* Description copied from class: Node
     *
     */
    public override Node.Category GetCategory()
    {
      Node.Category result;
      result = Node.Category.H_CATEGORY_INSTANCE;
      return result;
    }

    /* Description copied from class: Node
     *
     */
    public override Node.Kind GetKind()
    {
      Node.Kind result;
      result = Node.Kind.H_KIND_OTHER;
      return result;
    }

    /** Retrieve the input node of a formal input node.
      * @param formalInput is the formal input node to be retrieved.
      * The specified node must be an input node of the instance being referenced by this instance node.
      * @returns the input of that formal input node, or say, the actual input node in the net.
      * @exception ExceptionUsage If formalInput is <TT>null</TT>.
      * @exception ExceptionObjectNotAlive If the node is not alive.
      * @exception ExceptionIxsazo If formalInput is the instance node, which is not permitted.
      **/
    public unsafe Node GetInput(Node formalInput)
    {
      Node result;
      ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
      ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive());
      void* ixsazoNode = hhh9526.hhh11629.hhh17756(hhh5947(), formalInput.hhh5947());
      ExceptionIxsazo.ThrowIfNull(ixsazoNode);
      Node input;
      input = Node.hhh7856(ixsazoNode);
      result = input;
      return result;
    }

      /** Retrieve the instance object referenced by this instance node.
        * @returns the instance referenced by this node
       **/
      public unsafe Class GetInstanceClass()
      {
        Class result;
        void* ixsazoClass = hhh9526.hhh11629.hhh13696(hhh5947());
        ExceptionIxsazo.ThrowIfNull(ixsazoClass);
        Class instanceClass;
        instanceClass = Class.hhh7856(ixsazoClass);
        result = instanceClass;
        return result;
      }

    /** If the specified node is an output node from the instance being referenced by this instance 
      * node, then the specified node is returned. If the specified node is <EM>not</EM> an output node from the instance being
      * referenced hereby, then an output node from the instance being referenced by this instance 
      * node is returned. In this case, the specified node must be an output node in the class 
      * containing the node.  That is, the specified node must be a clone of a node belonging to 
      * the instance being referenced by
      * this instance node or be a descendant of a node belonging to the instance  
      * being referenced by this instance node where
      * all intermediate nodes are clones. This operation can be used to retrieve a clone representing
      * an output node from the instance being
      * referenced by this instance node. The caller must provide a node object representing
      * one particular part of the output node.
      * @param output is the node to be mapped.
      * @returns the node that output is mapped to.
      * @exception ExceptionUsage If output is <TT>null</TT>.
      * @exception ExceptionObjectNotAlive If the node is not alive.
      * @exception ExceptionIxsazo If the specified node does not belong to the instance being referenced.
      **/
    public unsafe Node GetOutput(Node output)
    {
      Node result;
      ExceptionIxsazo.ThrowArgumentIsNull(output);
      ExceptionIxsazo.ThrowArgumentNotAlive(!output.IsAlive());
      result = Node.hhh7856(hhh9526.hhh11629.hhh17121(hhh5947(), output.hhh5947()));
      return result;
    }

      /** Returns a node list holding the instance node's outputs.  The list is a subset of the 
       * vertices and can be used as a list of
       * vertices.  An input node that is replaced by another instance node as well as a hidden node 
       * that has been made observable will <EM>not</EM> be contained in the returned node list.
       * @returns a list of the instance node's outputs.
       **/
      public unsafe NodeList GetOutputs()
      {
        NodeList result;
        void* ixsazoClass = hhh9526.hhh11629.hhh13696(hhh5947());
        ExceptionIxsazo.ThrowIfNull(ixsazoClass);
        NodeList outputs;
        outputs = new NodeList(hhh9526.hhh11629.hhh7712(ixsazoClass));
        result = outputs;
        return result;
      }

    /** Replace a formal input node with an actual input node.  
      * When an instance node is planted in a class, its inputs
      * are connected to the formal inputs.  Using this method, the individual inputs can then be 
      * replaced.
      * @param formalInput is the formal input node to be replaced. 
      * The specified node must be an input node of the instance referenced by this instance node.
      * @param actualInput is the node replacing formalInput.
      * @exception ExceptionUsage If formalInput or actualInput are <TT>null</TT>.
      * @exception ExceptionObjectNotAlive If the node is not alive.
      * @exception ExceptionIxsazo If the specified node is not an input node of the instance referenced or if 
      * (1) formalInput and actualInput are discrete nodes,
      * and they do not have the same number of states as defined by getNumberOfStates, or
      * (2) formalInput or actualInput is the instance node, which is not permitted, or
      * (3) if any name defined by getStateLabels of formalInput and actualInput differ.
      * @see #UnsetInput
      **/
    public unsafe void SetInput(Node formalInput, Node actualInput)
    {
      ExceptionIxsazo.ThrowArgumentIsNull(formalInput == null || actualInput == null);
      ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive() || !actualInput.IsAlive());
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh16558(hhh5947(), formalInput.hhh5947(), actualInput.hhh5947()));
    }

      /** Substitute the class.
        * @param newClass is the class to substitute with.
        * This must be a clone of the class object referenced by this node at the time of
        * cloning, or a clone of a <EM>subclass</EM> of that class.  If this node is not
        * already cloned, then cloneClass is used to produce a clone.
        * @exception ExceptionUsage If newClass is <TT>null</TT>.
        * @see NetworkModel#CloneClass
        * @see #GetClass
        **/
      public unsafe void SubstituteClass(Class newClass)
      {
        ExceptionIxsazo.ThrowArgumentIsNull(newClass);
        ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh17877(hhh5947(), newClass.hhh5947()));
      }

      /** Removes the actual input replacing an input node with a default input. Removes the actual input 
       * hooked onto the current instance.
       * The default input is a clone of the formal input before it was actually 
       * used as a formal.
       *
       * @param formalInput specifies the actual input to remove.
       * The specified node must be an input node of the instance referenced
       * by this instance node.  The actual input hooked onto the instance node for this
       * particular formalInput node is the node that is removed.
       * @exception ExceptionUsage If formalInput is <TT>null</TT>.
       * @exception ExceptionObjectNotAlive If the node is not alive.
       * @exception ExceptionIxsazo If formalInput is not a formal input of the instance referenced.
       * @see #SetInput
       **/
      public unsafe void UnsetInput(Node formalInput)
      {
        ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
        ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive());
        ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh9028(hhh5947(), formalInput.hhh5947()));
      }
  }
}
