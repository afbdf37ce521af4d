namespace HAPI {
	/// <summary>
	/// This class serves as a base class for handling discrete
	/// nodes of the underlying C category h_category_chance.
	/// </summary>
	public abstract class DiscreteChanceNode : DiscreteNode {

		/// <summary>
		/// Creates a new discrete belief network chance node with the given subtype.
		/// </summary>
		///
		/// <param name="hcs_belongsTo">the network to which the node will belong.</param>
		/// <param name="hcs_subtype">the specific type of node to create.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		internal DiscreteChanceNode(NetworkModel hcs_belongsTo, hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype) : base(hcs_belongsTo, hcs_CSCallback.hcs_HType.h_node_category_t.h_category_chance, hcs_subtype) {
		}

		/// <summary>
		/// Wraps an existing underlying C chance node.
		/// </summary>
		///
		/// <param name="hcs_nodePtr">the pointer to the underlying C node.</param>
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe internal DiscreteChanceNode(void* hcs_nodePtr) : base(hcs_nodePtr) {
		}
		

		/// <summary>
		/// A callback constructor for creating the right derived object types.
		/// </summary>
		///
		/// <param name="hcs_my_hobject">this is part of the callback architecture.</param>
		/// <param name="hcs_subtype">this is part of the callback architecture.</param>
		internal DiscreteChanceNode(hcs_CSCallback.hcs_HObject hcs_my_hobject, hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype) : base(hcs_my_hobject, hcs_CSCallback.hcs_HType.h_node_category_t.h_category_chance, hcs_subtype) {
		}

		/// <summary>
		/// A wrapper around h_node_get_category.
		/// </summary>
		///
		/// <returns>h_category_chance as a Node.Category.</returns>
		public override HAPI.Node.Category GetCategory() {
			// This returns a constant instead of asking the C layer. The creating and callback
			// constructors both pass h_category_chance. The pointer constructor sets no category,
			// so the answer is right only if that constructor wraps chance nodes alone.
			return Node.Category.H_CATEGORY_CHANCE; 
		}

		/// <summary>
		/// A wrapper around h_node_has_experience_table.
		/// </summary>
		///
		/// <returns>whether this node has an experience table in the symbol table.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public bool HasExperienceTable() {
			// The raw C result is turned into a bool by CheckBoolean instead of being tested here.
			// That way any error value it carries goes through the same checks as the other
			// boolean wrappers.
			return ExceptionIxsazo.CheckBoolean(
				hcs_CApi.hcs_C.h_node_has_experience_table(hcs_myPointer()));
		}

		/// <summary>
		/// A wrapper around h_node_get_experience_table.
		/// </summary>
		///
		/// <returns>the experience table of this node.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public Table GetExperienceTable() {
			// The returned C pointer is handed to Table.hcs_Convert unchecked. Any handling of a
			// missing table is left to hcs_Convert, as in GetFadingTable.
			return Table.hcs_Convert(
				hcs_CApi.hcs_C.h_node_get_experience_table(hcs_myPointer()));
		}

		/// <summary>
		/// A wrapper around h_node_has_fading_table.
		/// </summary>
		///
		/// <returns>whether this node has a fading table in the symbol table.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public bool HasFadingTable() {
			// This follows the same pattern as HasExperienceTable: the C result is turned into a
			// bool by CheckBoolean.
			return ExceptionIxsazo.CheckBoolean(
				hcs_CApi.hcs_C.h_node_has_fading_table(hcs_myPointer()));
		}

		/// <summary>
		/// A wrapper around h_node_get_fading_table.
		/// </summary>
		///
		/// <returns>the fading table of this node.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public Table GetFadingTable() {
			// This follows the same pattern as GetExperienceTable: the pointer is wrapped by
			// Table.hcs_Convert with no check here.
			return Table.hcs_Convert(
				hcs_CApi.hcs_C.h_node_get_fading_table(hcs_myPointer()));
		}

		/// <summary>
		/// A wrapper around h_node_compute_sensitivity_data.
		/// </summary>
		///
		/// <param name="state">the index  o f the child state (uint).</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void ComputeSensitivityData(uint state) {
			// The state index goes through hcs_TypePruner.prune like every other index argument in
			// these wrappers. The C status is passed to ThrowException, and nothing is returned on
			// success.
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_compute_sensitivity_data(hcs_myPointer(),
				hcs_TypePruner.prune(state)));
		}
	} /* class */
}
