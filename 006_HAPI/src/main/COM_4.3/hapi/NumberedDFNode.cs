#pragma warning disable 1591

namespace HAPI {

	using System;

	///
	/// @implements public discretefunctionnode
	///
	/// This class implements a function node with numbered states. Its states
	/// are attached a real number value, corresponding to a support-point of
	/// the node. When the node is instantiated or used as the parent of
	/// another node, these values are used; that is, each value represents a real number,
	/// and floating-point arithmetic is used in the
	/// table manipulations. Care should be taken when constructing the table
	/// of a node with numbered states, as $tableloopindex$ $getparentvalue$ and
	/// $tableloopindex$ $setparentvalue$ return the numerical values of the
	/// states of the node's parents. Function nodes with numbered states is usually
	/// called <I>numbered discrete function nodes</I>.
	///
	/// $numbereddfnode$ is a subtype of $dfnode$; it supports basically the same
	/// functionality.
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("e113b7ac-5dfd-db66-9e6d-746de6cba0bf")]
	public class NumberedDFNode : DiscreteFunctionNode, NumericDiscreteNode
	{
		/// <summary>
		/// Uses the same kind value as the other numbered node classes,
		/// hhh10935.hhh9916.hhh9736.hhh5851.
		/// </summary>
		internal NumberedDFNode(NetworkModel belongsTo):
			base(belongsTo, hhh10935.hhh9916.hhh9736.hhh5851) {
		}

		/// <summary>
		/// Takes a DiscreteFunctionNode, not any DiscreteNode, and builds on its existing hhh8016
		/// handle.
		/// </summary>
		internal NumberedDFNode(DiscreteFunctionNode node):
			base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh5851) {
		}

		///
		/// @internal
		/// COM: Get the node, constructed by a 'copy constructor'.
		/// @endinternal
		///
		internal unsafe NumberedDFNode(void* pointer):base(pointer) {
		}

		///
		/// @param value A value.
		/// @return The unit index of the state of this node representing value,
		/// or 0 if no state represents value.
		///
		/// @implements NumericDiscreteNode$.$GetStateIndex
		///
		/// Find the unit index of the state of this node representing the given value.
		///
		/// Functionality: If this node has states that represents the value given, then
		/// return the unit index of the state which represents value.
		/// If no state represents value, 0 is returned.
		///
		///
		public unsafe int GetStateIndex(double value) {
			// Per the doc, a result of 0 means no state represents value. ThrowIfUnderZero handles
			// the error results.
			int index = hhh9526.hhh11629.hhh14242(hhh5947(), value);
			ExceptionIxsazo.ThrowIfUnderZero(index);
			return index;
		}

		///
		///
		/// @implements NumericDiscreteNode$.$GetStateValue
		///
		/// @param s: The state index the value should by retrieved.
		///
		/// Functionality: get the state value of the given state
		///
		///
		public unsafe double GetStateValue(int s) {
			// s is converted with hhh13784.prune before the native lookup.
			double stateValue = hhh9526.hhh11629.hhh14471(hhh5947(), hhh13784.prune(s));
			ExceptionIxsazo.ThrowIfUnderZero(stateValue);
			return stateValue;
		}

		///
		/// @implements NumericDiscreteNode$.$SetStateValue
		///
		/// @param s: Index of the state to set the value for
		///
		/// @param v: The value that should be assigned to the state.
		///
		/// Functionality: set the state value of the given state
		///
		///
		public unsafe void SetStateValue(int s, double v) {
			// The native status is passed to ThrowException. No state value is kept in this
			// object.
			ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12949(hhh5947(), hhh13784.prune(s),
			               v));
		}

		///
		/// @param probability A real number in the interval $[0,1]$.
		/// @return A number.
		///
		/// @implements NumericDiscreteNode$.$GetQuantile
		///
		/// Find the quantile at the given $probability_ranked_node$ for this
		///  $numericdiscretenode$.
		///
		/// Functionality: Get the node quantile corresponding to the given probability distribution. All values
		/// within this quantile are less or equal to the returned value and the the sum of the states
		/// where values are less or equal to the returned value has a total probability less
		/// or equal to the probability argument. The definition of the state value of each border state in
		/// the quantile can be altered cf. $numericdiscretenode$.$getquantilemethod$.
		///
		///
		public unsafe double GetQuantile(double probability) {
			// The probability is not range-checked here and is handed to the native call as given.
			double quantile = hhh9526.hhh11629.hhh13223(hhh5947(), probability);
			ExceptionIxsazo.ThrowIfUnderZero(quantile);
			return quantile;
		}
	}
}
