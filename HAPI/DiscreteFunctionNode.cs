namespace HAPI {
	/// <summary>
	/// This class serves as a base class for handling the underlying C
	/// <code>h_node_kind_t</code> function node with category
	/// <code> h_category_function</code> and subtypes
	/// <code>h_function</code>, <code>h_function_distribution</code>, <code>h_function_strategy</code>,
	/// and <code>h_function_table</code>. 
	/// </summary>
	public abstract class DiscreteFunctionNode : DiscreteNode {

		/// <summary>
		/// Creates a new discrete belief network function node with the given subtype.
		/// </summary>
		///
		/// <param name="hcs_belongsTo">the network to which the node will belong.</param>
		/// <param name="hcs_subtype">the specific type of node to create.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		internal DiscreteFunctionNode(NetworkModel hcs_belongsTo, hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype) : base(hcs_belongsTo, hcs_CSCallback.hcs_HType.h_node_category_t.h_category_function, hcs_subtype) {
		}

		/// <summary>
		/// Wraps an existing underlying C function node.
		/// </summary>
		///
		/// <param name="hcs_nodePtr">the pointer to the underlying C node.</param>
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe internal DiscreteFunctionNode(void* hcs_nodePtr) : base(hcs_nodePtr) {
		}
		

		/// <summary>
		/// A callback constructor for creating the right derived object types.
		/// </summary>
		///
		/// <param name="hcs_my_hobject">this is part of the callback architecture.</param>
		/// <param name="hcs_subtype">this is part of the callback architecture.</param>
		internal DiscreteFunctionNode(hcs_CSCallback.hcs_HObject hcs_my_hobject, hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype) : base(hcs_my_hobject, hcs_CSCallback.hcs_HType.h_node_category_t.h_category_function, hcs_subtype) {
		}

		/// <summary>
		/// A wrapper around h_node_get_category.
		/// </summary>
		///
		/// <returns>h_category_function as a Node.Category.</returns>
		public override HAPI.Node.Category GetCategory() {
			// This returns a constant. The creating and callback constructors fix the category as
			// h_category_function. The pointer constructor wraps whatever it is given, so it must
			// be used only for function nodes.
			return Node.Category.H_CATEGORY_FUNCTION; 
		}
	} /* class */
}
