namespace HAPI {
	using System;

	/// <summary>
	/// A auxiliary wrapper class for both chance, decision, and function
	/// subtypes in the discrete domain.
	/// </summary>
	public abstract class DiscreteNode : Node {

		/// <summary>
		/// A wrapper around h_node_get_category.
		/// </summary>
		///
		/// <returns>either h_category_chance, h_category_decision, or h_category_funciton.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		abstract public override HAPI.Node.Category GetCategory();

		/// <summary>
		/// Creates a new discrete belief network node with parameterized category and subtype.
		/// </summary>
		///
		/// <param name="hcs_belongsTo">the network to which the node will belong.</param>
		/// <param name="hcs_category">the specific category of node to create.</param>
		/// <param name="hcs_subtype">the specific type of node to create.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		internal DiscreteNode(NetworkModel hcs_belongsTo,
			hcs_CSCallback.hcs_HType.h_node_category_t hcs_category,
			hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype) : base(hcs_belongsTo,
			hcs_category, hcs_CSCallback.hcs_HType.h_node_kind_t.h_kind_discrete, hcs_subtype) {
		}

		/// <summary>
		/// Wraps an existing underlying C discrete node.
		/// </summary>
		///
		/// <param name="hcs_nodePtr">the pointer to the underlying C node.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe internal DiscreteNode(void* hcs_nodePtr) : base(hcs_nodePtr) {
		}
		

		/// <summary>
		/// The callback constructor.
		/// </summary>
		///
		/// <param name="hcs_my_hobject">see above constructor.</param>
		/// <param name="hcs_category">see above constructor.</param>
		/// <param name="hcs_subtype">see above constructor.</param>
		///
		unsafe internal DiscreteNode(hcs_CSCallback.hcs_HObject hcs_my_hobject,
			hcs_CSCallback.hcs_HType.h_node_category_t hcs_category,
			hcs_CSCallback.hcs_HType.h_node_subtype_t hcs_subtype) : base(hcs_my_hobject) {
			/* Make sure the object is alive. */
			hcs_myPointer();
			// The callback constructor reaches the base through base(hcs_my_hobject) alone, so
			// kind, category and subtype are not set by the base. They must be set here, after the
			// alive check above. The status goes to ThrowException, so a failure surfaces while
			// the object is still being constructed.
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C._h_node_set_discrete_type(hcs_myPointer(), 
				hcs_category,
				hcs_subtype));
		}

		/// <summary>
		/// A wrapper around h_node_get_kind.
		/// </summary>
		///
		/// <returns>always h_kind_discrete.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		public override Node.Kind GetKind() {
			// This is a fixed answer for every subclass. The creating constructor always passes
			// h_kind_discrete to the base, and no discrete node of another kind is built through
			// this class.
			return Node.Kind.H_KIND_DISCRETE;
		}

		/// <summary>
		/// A wrapper around h_node_enter_finding.
		/// </summary>
		///
		/// <param name="state">index of the state.</param>
		/// <param name="finding">value of the finding.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void EnterFinding(uint state, double finding) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_enter_finding(hcs_myPointer(),
				hcs_TypePruner.prune(state), finding));
		}

		/// <summary>
		/// A wrapper around h_node_get_entered_finding.
		/// </summary>
		///
		/// <param name="state">index of the state.</param>
		///
		/// <returns>the finding entered or -1.0.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double GetEnteredFinding(uint state) {
			double hcs_rv =
				hcs_CApi.hcs_C.h_node_get_entered_finding(hcs_myPointer(),
				hcs_TypePruner.prune(state));
			// The result is checked by ThrowIfUnderZero before it is returned. A caller therefore
			// gets the -1.0 named in the doc comment only if that check lets it through.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_rv;
		}

		/// <summary>
		/// A wrapper around h_node_get_number_of_states.
		/// </summary>
		///
		/// <returns>the number of states.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public uint GetNumberOfStates() {
			int hcs_rv = hcs_CApi.hcs_C.h_node_get_number_of_states(hcs_myPointer());
			// The check must come before the cast below. A negative int cast to uint wraps to a
			// large value; for example, -1 becomes 4294967295.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_TypePruner.prune((uint)hcs_rv); }

		/// <summary>
		/// A wrapper around h_node_get_propagated_finding.
		/// </summary>
		///
		/// <param name="state">index of the state.</param>
		///
		/// <returns>the finding propagated or -1.0.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double GetPropagatedFinding(uint state) {
			double hcs_rv =
				hcs_CApi.hcs_C.h_node_get_propagated_finding(hcs_myPointer(),
				hcs_TypePruner.prune(state));
			// This uses the same check-then-return pattern as GetEnteredFinding.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_rv; 
		}

		/// <summary>
		/// A wrapper around h_node_get_sampled_state.
		/// </summary>
		///
		/// <returns>the sampled state index.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public uint GetSampledState() {
			int hcs_rv =
				hcs_CApi.hcs_C.h_node_get_sampled_state(hcs_myPointer());
			// The check comes before the uint cast, as in GetNumberOfStates, so a negative C
			// result is never wrapped into a large state index.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_TypePruner.prune((uint)hcs_rv);
		}

		/// <summary>
		/// A wrapper around h_node_get_state_index_from_label.
		/// </summary>
		///
		/// <param name="label">label of the state.</param>
		/// <returns>the state index.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public int GetStateIndex(String label) {
			// The null check comes before the UTF8 conversion, so a null label is reported as an
			// argument error instead of failing inside the conversion.
			ExceptionIxsazo.ThrowArgumentIsNull(label);
			int hcs_rv =
				hcs_CApi.hcs_C.h_node_get_state_index_from_label(hcs_myPointer(),
				hcs_CApi.hcs_C.UTF8(label));
			// Unlike the other index getters, this one returns int. The value that passed the
			// check is handed back without a uint cast.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_rv; }

		/// <summary>
		/// A wrapper around h_node_get_state_label.
		/// </summary>
		///
		/// <param name="state">state index.</param>
		/// <returns>the label of the state.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public String GetStateLabel(uint state) {
			return ExceptionIxsazo.CheckString(
				hcs_CApi.hcs_C.h_node_get_state_label(hcs_myPointer(),
				hcs_TypePruner.prune(state)));
		}

		/// <summary>
		/// A wrapper around h_node_retract_findings.
		/// </summary>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void RetractFindings() {
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_retract_findings(hcs_myPointer()));
		}

		/// <summary>
		/// A wrapper around h_node_select_state.
		/// </summary>
		///
		/// <param name="state">the index of the state.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void SelectState(uint state) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_select_state(hcs_myPointer(),
				hcs_TypePruner.prune(state)));
		}

		/// <summary>
		/// A wrapper around h_node_set_number_of_states.
		/// </summary>
		///
		/// <param name="newNumber">the new number of states.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void SetNumberOfStates(uint newNumber) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_set_number_of_states(hcs_myPointer(),
				hcs_TypePruner.prune(newNumber)));
		}

		/// <summary>
		/// A wrapper around h_node_set_state_label.
		/// </summary>
		///
		/// <param name="state">the state index of the node.</param>
		/// <param name="newLabel">the new label.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void SetStateLabel(uint state, String newLabel) {
			// newLabel is checked for null before UTF8 conversion, as in GetStateIndex. The state
			// index itself is not checked here.
			ExceptionIxsazo.ThrowArgumentIsNull(newLabel);
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_set_state_label(hcs_myPointer(),
				hcs_TypePruner.prune(state), hcs_CApi.hcs_C.UTF8(newLabel)));
		}

		/// <summary>
		/// A wrapper around h_node_get_sensitivity_constants.
		/// </summary>
		///
		/// <param name="index">state index.</param>
		///
		/// <returns>an array containing A, B, C, and D (in order) according to the C documentation.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double[] GetSensitivityConstants(uint index) {
			// The C call writes the four constants through separate pointers into slots 0 to 3.
			// The order is A, B, C, D, and callers index the array by that order.
			double[] hcs_rv = new double[4];
			// The fixed block pins the array so the garbage collector cannot move it while C
			// writes through the pointers. The pointers are valid only inside this block.
			fixed (double *hcs_pA = &hcs_rv[0], 
				hcs_pB = &hcs_rv[1], hcs_pC = &hcs_rv[2], hcs_pD = &hcs_rv[3]) {
				ExceptionIxsazo.ThrowException(
					hcs_CApi.hcs_C.h_node_get_sensitivity_constants(hcs_myPointer(),
					hcs_TypePruner.prune(index),
					hcs_pA, hcs_pB, hcs_pC, hcs_pD));
			}
			// The array is returned after the fixed block ends. If ThrowException throws, no
			// partly filled array reaches the caller.
			return hcs_rv;
		}


		/// <summary>
		/// A wrapper around h_node_get_sensitivity_constants_by_output.
		/// </summary>
		///
		/// <param name="index">state index.</param>
		/// <param name="output">output index.</param>
		///
		/// <returns>an array containing A, B, C, and D (in order) according to the C documentation.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double[] GetSensitivityConstants(uint index, uint output) {
			// This has the same layout as the single-index overload: four slots for A, B, C and D.
			// Index and output are pruned separately before the call.
			double[] hcs_rv = new double[4];
			fixed (double *hcs_pA = &hcs_rv[0], 
				hcs_pB = &hcs_rv[1], hcs_pC = &hcs_rv[2], hcs_pD = &hcs_rv[3]) {
				ExceptionIxsazo.ThrowException(
					hcs_CApi.hcs_C.h_node_get_sensitivity_constants_by_output(
					hcs_myPointer(), 
					hcs_TypePruner.prune(index),
					hcs_TypePruner.prune(output),
					hcs_pA, hcs_pB, hcs_pC, hcs_pD));
			}
			return hcs_rv;
		}

		/// <summary>
		/// A wrapper around h_node_get_belief.
		/// </summary>
		///
		/// <param name="state">the state index.</param>
		///
		/// <returns>the belief of the state index.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double GetBelief(uint state) {
			double hcs_rv =
				hcs_CApi.hcs_C.h_node_get_belief(hcs_myPointer(),
				hcs_TypePruner.prune(state));
			// The result goes through ThrowIfUnderZero before it is returned, the same as the
			// other double getters.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_rv; }

		/// <summary>
		/// A wrapper around h_node_get_expected_utility.
		/// </summary>
		///
		/// <param name="state">the state index.</param>
		///
		/// <returns>the expected utility of the state index.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double GetExpectedUtility(uint state) {
			double hcs_rv =
				hcs_CApi.hcs_C.h_node_get_expected_utility(hcs_myPointer(),
				hcs_TypePruner.prune(state));
			// The same ThrowIfUnderZero check is applied here as to beliefs and findings before
			// the value is returned.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_rv;
		}

		/// <summary>
		/// A wrapper around h_node_get_entropy.
		/// </summary>
		///
		/// <returns>the entropy of the node.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double GetEntropy() {
			double hcs_rv = hcs_CApi.hcs_C.h_node_get_entropy(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_rv; }

		/// <summary>
		/// A wrapper around h_node_get_mutual_information.
		/// </summary>
		///
		/// <param name="node">the node to obtain the mutual information of this one to.</param>
		///
		/// <returns>the mutual information between this node and the provided node.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double GetMutualInformation(DiscreteNode node) {
			// The null check comes first, because the alive check and the pointer read below both
			// dereference node. ThrowArgumentNotAlive takes the negated IsAlive result, so true
			// means dead.
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			ExceptionIxsazo.ThrowArgumentNotAlive(!node.IsAlive());
			double hcs_rv =
				hcs_CApi.hcs_C.h_node_get_mutual_information(hcs_myPointer(),
				node.hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_rv;
		}

		/// <summary>
		/// A wrapper around h_node_generate_table.
		/// </summary>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void GenerateTable() {
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_generate_table(hcs_myPointer()));
		}

		/// <summary>
		/// A wrapper around h_node_compute_explanation_data.
		/// </summary>
		///
		/// <param name="x">h_node_get_state_index_from_label or uint.</param>
		/// <param name="Y">DiscreteNode or (void *)0.</param>
		/// <param name="y">h_node_get_state_index_from_label or uint.</param>
		/// <param name="maxSubsetSize">maximum subset size (uint).</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void ComputeExplanationData(uint x, DiscreteNode Y,
			uint y, uint maxSubsetSize) {
			// Y is dereferenced for its pointer below, so the null check must come first. To run
			// without a second node, use the two-argument overload.
			ExceptionIxsazo.ThrowArgumentIsNull(Y);

			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_compute_explanation_data(hcs_myPointer(),
				hcs_TypePruner.prune(x), Y.hcs_myPointer(), hcs_TypePruner.prune(y),
				hcs_TypePruner.prune(maxSubsetSize)));
		}

		/// <summary>
		/// A wrapper around h_node_compute_explanation_data.
		/// </summary>
		///
		/// <param name="state">the state index.</param>
		/// <param name="maxSubsetSize">maximum subset size (uint).</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void ComputeExplanationData(uint state, uint maxSubsetSize) {
			// This overload passes a null pointer for Y and 0 for y, so the C call gets no second
			// node. It is the way to call without a second node, because the four-argument
			// overload rejects a null Y.
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_compute_explanation_data(hcs_myPointer(),
				hcs_TypePruner.prune(state), (void *)0, 0, hcs_TypePruner.prune(maxSubsetSize)));
		}

		/// <summary>
		/// A wrapper around h_node_get_predicted_belief.
		/// </summary>
		///
		/// <param name="state">the state index.</param>
		/// <param name="time">the time unit.</param>
		///
		/// <returns>the predicted belief.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double GetPredictedBelief(uint state, uint time) {
			double hcs_rv =
				hcs_CApi.hcs_C.h_node_get_predicted_belief(hcs_myPointer(),
				hcs_TypePruner.prune(state), hcs_TypePruner.prune(time));
			// State and time are both pruned before the call, and the result gets the same
			// ThrowIfUnderZero check as GetBelief.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_rv;
		}

		/// <summary>
		/// A wrapper around h_node_set_case_state.
		/// </summary>
		///
		/// <param name="c">the case.</param>
		/// <param name="state">the state index.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void SetCaseState(uint c, uint state) {
			// Both the case number and the state are pruned before the call. The C status goes to
			// ThrowException, and nothing is returned.
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_set_case_state(hcs_myPointer(),
				hcs_TypePruner.prune(c), hcs_TypePruner.prune(state)));
		}

		/// <summary>
		/// A wrapper around h_node_unset_case.
		/// </summary>
		///
		/// <param name="c">the case.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void UnsetCase(uint c) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_node_unset_case(hcs_myPointer(), hcs_TypePruner.prune(c)));
		}

		/// <summary>
		/// A wrapper around h_node_case_is_set.
		/// </summary>
		///
		/// <param name="c">the case.</param>
		///
		/// <returns>boolean for whether a case state is set.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public bool CaseIsSet(uint c) {
			// The C result becomes a bool through CheckBoolean. This lets callers test a case
			// before GetCaseState.
			return ExceptionIxsazo.CheckBoolean(
				hcs_CApi.hcs_C.h_node_case_is_set(hcs_myPointer(), hcs_TypePruner.prune(c)));
		}

		/// <summary>
		/// A wrapper around h_node_get_case_state.
		/// </summary>
		///
		/// <param name="c">the case.</param>
		///
		/// <returns>the case state index.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public uint GetCaseState(uint c) {
			int hcs_rv =
				hcs_CApi.hcs_C.h_node_get_case_state(hcs_myPointer(),
				hcs_TypePruner.prune(c));
			// The check comes before the cast, as in GetSampledState, so a negative C result never
			// becomes a wrapped uint state.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_TypePruner.prune((uint)hcs_rv);
		}
	} /* class */	
}
