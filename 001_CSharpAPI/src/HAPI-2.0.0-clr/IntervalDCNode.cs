using HapiCore;
using HapiCore.Enums;
using HapiCore.Util;
using HapiNative;

namespace HAPI
{
	/**
	* A discretization node is a chance node that has its numeric representation based on a disretization of a continues variable.
	* <p>
	* An interval discretization node is used to represent a node with a numeric discretization.
	* In the interval discretization node the continues state space is partitioned into a number of disjoint intervals, which covers the full state space.
	* The state value for an interval is the “average” value of the variable “being” in the corresponding interval.
	* <p>
	* @version HAPI-2.0.0
	*/
	public class IntervalDCNode: DiscreteChanceNode, NumericDiscreteNode {
		public IntervalDCNode(NetworkModel belongsTo) : base(belongsTo, H_nodeSubtype.H_NODE_SUBTYPE_INTERVALDC) {
		}

		/// <summary>
		/// Built on the existing node's object pointer with the interval subtype, rather than
		/// creating a new native node.
		/// </summary>
		public IntervalDCNode(DiscreteNode node) : base(node.objectPointer, H_nodeSubtype.H_NODE_SUBTYPE_INTERVALDC) {
		}

		internal unsafe IntervalDCNode(void * nodePointer) : base(nodePointer) {
		}

		/// <summary>
		/// A negative index triggers the error check, so an out-of-range value surfaces as the
		/// pending native error.
		/// </summary>
		public unsafe int GetStateIndex(double value) {
			int result = Imports.h2get_node_discretization_state_index(GetHPointer(), value);
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		/// <summary>
		/// A negative state value triggers the error check. It is returned unchanged when no native
		/// error is pending.
		/// </summary>
		public unsafe double GetStateValue(uint s) {
			double value = Imports.h2get_node_discretization_state_value(GetHPointer(), H_mathAux.prune(s));
			ExceptionIxsazo.ThrowIfUnderZero(value);
			return value;
		}

		public unsafe void SetStateValue(uint s, double v) {
			ExceptionIxsazo.ThrowException(Imports.h2set_node_discretization_state_value(GetHPointer(), H_mathAux.prune(s), v));
		}

		/// <summary>
		/// The probability is passed to the native call unchecked. A negative quantile is reported
		/// only if the native side recorded an error.
		/// </summary>
		public unsafe double GetQuantile(double probability) {
			double quantile = Imports.h2get_node_discretization_quantile(GetHPointer(), probability);
			ExceptionIxsazo.ThrowIfUnderZero(quantile);
			return quantile;
		}
	}
}
