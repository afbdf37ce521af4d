using static hcs_CApi.hcs_C;

namespace HAPI
{

	/// <summary>Numeric discrete Nodes are all discrete nodes except Boolean nodes.</summary>
	public interface NumericDiscreteNode {

		/// <summary>Gets the index of the state matching a given state value.</summary>
		/// <returns>The state index.</returns>
		/// <param name="value">The given state value.</param>
		int GetStateIndex(double value);
		/// <summary>Gets the state value for a state of a number node.  It doesn't work for boolean nodes.
		/// </summary>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <returns>
		/// The state value.
		/// </returns>
		/// <param name="s">The state index, which must be non-negative and smaller that the number of states.</param>
		double GetStateValue(uint s);
		/// <summary>Sets the state value for a state of a number node.  It doesn't work for boolean nodes.
		/// </summary>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <returns>void</returns>
		/// <param name="s">The state index, which must be non-negative and smaller that the number of states.</param>
		/// <param name="v">The new state value.</param>
		void SetStateValue(uint s, double v);

		/// <summary>Gets the value of a number node where the cumulative probability over all lower states is the given probability.
		/// </summary>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <returns>The value.</returns>
		/// <param name="probability">A probability that must be in the range [0,1].</param>
		double GetQuantile(double probability);
	}
}
