using static hcs_CApi.hcs_C;

namespace HAPI {
	/// <summary>A utility node represents a utility function in the network.</summary>
	/// <remarks>
	/// <para>
	/// A <i>utility node</i> is a
	/// node that represents a utility function, which maps from the cartesian product of the sample
	/// spaces corresponding to the parent nodes to the real numbers. The utility function is often
	/// associated with some goal to optimize.
	/// </para>
	/// <para>
	/// A utility node is always <i>deterministic</i> - it doesn't produce random values.
	/// Utility nodes are always discrete.
	/// </para>
	/// </remarks>
	public class UtilityNode : Node {

		/// <exception cref="HAPI.ExceptionIxsazo"/>
		public UtilityNode(NetworkModel belongsTo)
			: base(belongsTo, hcs_CSCallback.hcs_HType.h_node_category_t.h_category_utility, hcs_CSCallback.hcs_HType.h_node_kind_t.h_unused, hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_label) {
		}
		/// <summary>
		/// Wraps an existing native utility node instead of creating a new one.
		/// </summary>
		unsafe internal UtilityNode(void* hcs_nodePtr) : base(hcs_nodePtr) {}

		/// <summary>Gets the category of this node.
		/// </summary>
		/// <returns>The category of this node.
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		public override Node.Category GetCategory() {
			// This is a constant here, so no native call is made and no pointer is checked.
			return Node.Category.H_CATEGORY_UTILITY;
		}
		/// <summary>Gets the kind of this node.
		/// </summary>
		/// <returns>The kind of this node.
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		public override Node.Kind GetKind() {
			// Always reports discrete, although the public constructor passes h_unused as its
			// kind.
			return Node.Kind.H_KIND_DISCRETE;
		}
		/// <summary>Generates the table of this node.
		/// </summary>
		/// <returns>void
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public void GenerateTable() {
			// The native status code from table generation is turned into an exception.
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_generate_table(hcs_myPointer()));
		}

		/// <summary>The expected utility of the node.</summary>
		/// <returns>
		/// The expected utility from the node if there are no parents or 0.0 if there are some.
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double GetExpectedUtility() {
			double result = hcs_CApi.hcs_C.h_node_get_expected_utility(hcs_myPointer(), 0);
			// The result goes through ThrowIfUnderZero, the same check GetSizeNative applies to
			// sizes.
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}
		/// <summary>The variance of the node's expected utility.</summary>
		/// <returns>
		/// The variance of the expected utility from the node if there are no parents or 0.0 if there are some.
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double GetVarianceOfUtility() {
			// The same result check as for the expected utility.
			double result = hcs_CApi.hcs_C.h_node_get_variance_of_utility(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/// <summary>The minimum of the node's utility.</summary>
		/// <returns>
		/// The minimum of the utility values in the node if there are no parents 0.0 otherwise.
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double GetMinUtility() {
			// The same result check as the other utility queries.
			double result = hcs_CApi.hcs_C.h_node_get_min_utility(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/// <summary>The maximum of the node's utility.</summary>
		/// <returns>
		/// The maximum of the utility values in the node if there are no parents 0.0 otherwise.
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double GetMaxUtility() {
			// The same result check as the other utility queries.
			double result = hcs_CApi.hcs_C.h_node_get_max_utility(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/// <summary>The node's sampled utility.</summary>
		/// <returns>
		/// The node's sampled utility, i.e. the utility value of the state index most recently sampled.
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double GetSampledUtility() {
			// Reflects the most recent sampling, so its value depends on when sampling last ran.
			double result = hcs_CApi.hcs_C.h_node_get_sampled_utility(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}
	}
}
