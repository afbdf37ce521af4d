namespace HAPI {
	/// <summary>
	/// A abstract auxiliary wrapper class for decision node categories.
	/// </summary>
	public abstract class DiscreteDecisionNode : DiscreteNode {
		/// <summary>
		/// Creates a new discrete belief network decision node with the given subtype.
		/// </summary>
		///
		/// <param name="hcs_belongsTo">the network to which the node will belong.</param>
		/// <param name="hcs_subtype">the specific type of node to create.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		internal DiscreteDecisionNode(NetworkModel hcs_belongsTo,
			hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype) : base(hcs_belongsTo,
			hcs_CSCallback.hcs_HType.h_node_category_t.h_category_decision, hcs_subtype) {
		}

		/// <summary>
		/// Wraps an existing underlying C decision node.
		/// </summary>
		///
		/// <param name="hcs_nodePtr">the pointer to the underlying C node.</param>
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe internal DiscreteDecisionNode(void* hcs_nodePtr) :
			base(hcs_nodePtr) {
		}
		

		/// <summary>
		/// A callback constructor for creating the right derived object types.
		/// </summary>
		///
		/// <param name="hcs_my_hobject">this is part of the callback architecture.</param>
		/// <param name="hcs_subtype">this is part of the callback architecture.</param>
		internal DiscreteDecisionNode(hcs_CSCallback.hcs_HObject hcs_my_hobject,
			hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype) : base(hcs_my_hobject,
			hcs_CSCallback.hcs_HType.h_node_category_t.h_category_decision, hcs_subtype) {
		}

		/// <summary>
		/// A wrapper around h_node_get_category.
		/// </summary>
		///
		/// <returns>h_category_decision as a Node.Category.</returns>
		public override HAPI.Node.Category GetCategory() {
			// This is a constant, not a C query. The creating and callback constructors pass
			// h_category_decision, while the pointer constructor depends on its caller wrapping a
			// decision node.
			return Node.Category.H_CATEGORY_DECISION; 
		}

		/// <summary>
		/// A wrapper around h_node_get_requisite_parents.
		/// </summary>
		///
		/// <returns>the set of requisite parents of this node.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public NodeList GetRequisiteParents() {
			// A new NodeList is built from the C result on every call. Two calls therefore give
			// two separate wrapper objects, even when the parent set has not changed.
			return new NodeList(hcs_CApi.hcs_C.h_node_get_requisite_parents(hcs_myPointer()));
		}

		/// <summary>
		/// A wrapper around h_node_get_requisite_ancestors.
		/// </summary>
		///
		/// <returns>the set of requisite ancestors of this node.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public NodeList GetRequisiteAncestors() {
			// This is the same as GetRequisiteParents: a fresh NodeList wraps the C result each
			// time, with no caching on this node.
			return new NodeList(hcs_CApi.hcs_C.h_node_get_requisite_ancestors(hcs_myPointer()));
		}

	} /* class */
}
