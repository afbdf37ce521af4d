namespace HAPI
{

    /// <summary>
    /// A node class containing an instantiation of a class. Instantiation node class represents the class itself (discrete node class).
    /// Its outputs are nodes corresponding to the child nodes of the class.
    public class InstanceNode : Node {
        /// <summary>
        /// Create an instance node.
        /// /// <param name='home'> the class instance node belongs to
        /// </param>
        /// /// <param name='instanceOf'> the class which the node instantiates
        /// </param>
        /// </summary>

        public InstanceNode(Class home, Class instanceOf) {
            ExceptionIxsazo.ThrowArgumentIsNull(home == null || instanceOf == null);
            ExceptionIxsazo.ThrowArgumentNotAlive(!home.IsAlive() || !instanceOf.IsAlive());
            unsafe {
                void* hcs_nodePtr = hcs_CApi.hcs_C.h_class_new_instance(home.hcs_myPointer(), instanceOf.hcs_myPointer());
                ExceptionIxsazo.ThrowIfNull(hcs_nodePtr);
                this.hcs_hobject = new hcs_CSCallback.hcs_HObject(this, hcs_nodePtr);
                hcs_CApi.hcs_C.h_node_set_backpointer(hcs_myPointer(), hcs_CSCallback.hcs_Manager.hcs_NewRef(this.hcs_hobject), hcs_CSCallback.hcs_Manager.hcs_delete);
            }
        }

        internal unsafe InstanceNode(void* hcs_nodePtr) : base(hcs_nodePtr) {
        }

        public override Node.Category GetCategory() {
            return Node.Category.H_CATEGORY_INSTANCE;
        }

        public override Node.Kind GetKind() {
            return Node.Kind.H_KIND_OTHER;
        }

        /// <summary>
        /// Get an input node (for a formal input node).
        /// It is assumed that the node is instantiated.
        ///   </summary>
        /// /// <param name="formalInput"> the formal input node
        /// /// <returns> the actual input node
        /// </returns>
        public Node GetInput(Node formalInput) {
            ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
            ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive());
            unsafe {
                void* hcs_myNodePtr = hcs_CApi.hcs_C.h_node_get_input(hcs_myPointer(), formalInput.hcs_myPointer());
                ExceptionIxsazo.ThrowIfNull(hcs_myNodePtr);
                return Node.hcs_Convert(hcs_myNodePtr);
            }
        }

        /// <summary>
        /// Get the instantiated class.
        ///   </summary>
        /// /// <returns> the instantiated class
        /// </returns>
        public Class GetInstanceClass() {
            unsafe {
                void* hcs_classPtr = hcs_CApi.hcs_C.h_node_get_instance_class(hcs_myPointer());
                ExceptionIxsazo.ThrowIfNull(hcs_classPtr);
                return Class.hcs_Convert(hcs_classPtr);
            }
        }

        /// <summary>
        /// Get the output corresponding to a named node.
        ///   </summary>
        /// /// <param name="output"> a node of the instantiated class
        /// /// <returns>  the output node corresponding to <code>output</code>
        /// </returns>
        public Node GetOutput(Node output) {
            ExceptionIxsazo.ThrowArgumentIsNull(output);
            ExceptionIxsazo.ThrowArgumentNotAlive(!output.IsAlive());
            unsafe {
                return Node.hcs_Convert(hcs_CApi.hcs_C.h_node_get_output(hcs_myPointer(), output.hcs_myPointer()));
            }
        }

        /// <summary>
        /// Get the list of output nodes. This method returns all node output nodes; that is, all nodes of the
        /// instantiation class that has the node-owned attribute set to "no".
        ///   </summary>
        /// /// <returns> the outputs
        /// </returns>
        public NodeList GetOutputs() {
            unsafe {
                void* hcs_classPtr = hcs_CApi.hcs_C.h_node_get_instance_class(hcs_myPointer());
                ExceptionIxsazo.ThrowIfNull(hcs_classPtr);
                return new NodeList(hcs_CApi.hcs_C.h_class_get_outputs(hcs_classPtr));
            }
        }

        /// <summary>
        /// Set an input node.
        /// NOTE: When derived class node types are implemented in a later version of the API, this
        /// method will be eligible for overriding. If the assigned node does not fit the new node
        /// class, a runtime error may arise. el overridden version resulting in a runtime error.
        /// To be safe, you should use <code>clearInput</code> to remove an input node.
        ///   </summary>
        /// /// <param name="formalInput"> the formal input node to set the input node for
        /// /// <param name="actualInput"> the actual node to be inputted
        /// /// </param>
        public void SetInput(Node formalInput, Node actualInput) {
            ExceptionIxsazo.ThrowArgumentIsNull(formalInput == null || actualInput == null);
            ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive() || !actualInput.IsAlive());
            unsafe {
                ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_set_input(hcs_myPointer(), formalInput.hcs_myPointer(), actualInput.hcs_myPointer()));
            }
        }

        /// <summary>
        /// Substitute the class that a node instantiates with another class.
        /// If the new class has more formal inputs than the original, these become unassigned. If
        /// the new class has fewer formal inputs, the excessive inputs are ignored.
        /// Outputs of the instantiation that do not exist in the substitute class (according to an
        /// optional mapping) are removed from the network. New output nodes are created for newly
        /// introduced output nodes in the substitute class.
        /// Following substitution, the node owning the instance node(s) may be invalid. For
        /// instance, if a continuous node becomes an output and the node owning the instance node
        /// remains continuous.
        ///   </summary>
        /// /// <param name="newClass"> the new class
        /// </param>
        public void SubstituteClass(Class newClass) {
            ExceptionIxsazo.ThrowArgumentIsNull(newClass);
            ExceptionIxsazo.ThrowArgumentIsNull(newClass);
            unsafe {
                ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_substitute_class(hcs_myPointer(), newClass.hcs_myPointer()));
            }
        }

        /// <summary>
        /// Unset an input node.
        /// If the assigned node does not fit the new node class that it will become an output node.
        /// To avoid this, you should use <code>clearInput</code> to remove an input node.
        ///   </summary>
        /// /// <param name="formalInput"> the formal input node to unset
        /// </param>
        public void UnsetInput(Node formalInput) {
            ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
            ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive());
            unsafe {
                ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_unset_input(hcs_myPointer(), formalInput.hcs_myPointer()));
            }
        }
    }
}
