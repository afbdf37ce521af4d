using System;
using System.Runtime.InteropServices;
using hcs_CApi;
using hcs_CSCallback;

namespace HAPI {
	/// <summary>A table contains the potentials associated with a chance node or utility node.
	/// </summary>
	/// <remarks>Each node has a table associated with it.  It contains the node potential of a chance node
	/// and the utility function of a utility node, respectively.
	/// <para>
	/// #HAPI.Node.GetTable can be used to obtain the table of a node.  If the node is a discrete node, then it
	/// contains an array of doubles (#HAPI.Table.GetData and #HAPI.Table.GetDataItem).  For any node it can
	/// be used to find the mean, covariance and variance over all configurations of the node
	/// potential (#HAPI.Table.GetCovariance, #HAPI.Table.GetMean, #HAPI.Table.GetVariance).  In addition the
	/// table contains the actual nodes (#HAPI.Table.GetNodes).
	/// </para>
	/// <para>
	/// A table can hold from zero up to many different nodes.  Each node in a table may representing a
	/// separate dimension.  The <i>configuration</i> of a table specify for each dimension which is the
	/// current value in that dimension.  If the value is discrete then it can be specified by an integer
	/// indicating a state index (i.e. the ordinal) of the value.  Continuous nodes do not have states
	/// (they have values) and the value can be specified by a float.
	/// <para>
	/// The potential contains an entry for each configuration.  Thus to get the value of
	/// a configuration a function that translates from configurations to table indexes is required.
	/// Each entry in a table has a unique index.  #HAPI.Table.GetIndex computes the table index from
	/// a configuration array.
	/// </para>
	/// </para>
	/// </remarks>
	public class Table {
		/// <summary>
		/// Links this wrapper to its native table and records whether that native object is still
		/// alive.
		/// </summary>
		internal hcs_CSCallback.hcs_HObject hcs_hobject;
		/// <summary>
		/// Every native call goes through here, so a table that is no longer alive raises
		/// ExceptionObjectNotAlive rather than passing a stale pointer on.
		/// </summary>
		internal unsafe void* hcs_myPointer() {
			if (!hcs_hobject.hcs_IsAlive()) {
				throw new HAPI.ExceptionObjectNotAlive();
			}
			return hcs_hobject.hcs_GetCPointer();
		}
		public bool IsAlive() {
			return this.hcs_hobject.hcs_IsAlive();
		}

		/// <summary>
		/// Only reached from hcs_Convert when the native table has no backpointer yet. hcs_hobject
		/// must be assigned first, because hcs_myPointer below reads it.
		/// </summary>
		unsafe Table(void* hcs_tablePtr) {
			//The userdata is initial set to the C# object representation.
			this.hcs_hobject = new hcs_CSCallback.hcs_HObject(this, hcs_tablePtr);
			// The hcs_hobject must know that this is the C# object which presents itself to the outside.
			hcs_CApi.hcs_C.h_table_set_backpointer(hcs_myPointer(),
						    hcs_CSCallback.hcs_Manager.hcs_NewRef(this.hcs_hobject),
						    hcs_CSCallback.hcs_Manager.hcs_delete);
		}
		// Converter from Csharp object to corresponding TABLE* and
		// backwards.  In particular, a check is done for the uniqueness
		// of the objects.
		unsafe internal static Table hcs_Convert(void* hcs_tablePtr) {
			// A null native pointer is rejected before any backpointer lookup is attempted.
			ExceptionIxsazo.ThrowIfNull(hcs_tablePtr);
			Table hcs_table = null;
			int hcs_index = hcs_CApi.hcs_C.h_table_get_backpointer(hcs_tablePtr);
			// A backpointer of -1 means no C# wrapper exists yet. Building one stores its index,
			// so later conversions of the same pointer return that wrapper and never a second one.
			if (hcs_index == -1) {
				hcs_table = new Table(hcs_tablePtr);
			} else {
				// The object registered under this index was created by the Table constructor, so
				// the cast holds for table pointers.
				hcs_table = (Table)hcs_CSCallback.hcs_Manager.hcs_GetHObject(hcs_index).hcs_GetCSApiObject();
			}
			return hcs_table;
		}
		/// <summary>Deletes a table.
		/// </summary>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <remarks>The table is no longer usable after this operation since the memory is deallocated.
		/// <para>
		/// Tables are owned by nodes, and will be deleted when the netowk model is deleted.  Thus,
		/// normally it is not necessary to delete tables.
		/// </para>
		/// </remarks>
		unsafe public void Delete() {
			// The native status code is turned into an exception here; nothing else on this
			// wrapper is changed.
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_table_delete(hcs_myPointer()));
		}
		/// <summary>Gets the covariance in node potential between 2 continuous nodes.
		/// </summary>
		/// <param name="i">The i'th subpotential.</param>
		/// <param name="node1">The first node.</param>
		/// <param name="node2">The second node.</param>
		/// <returns>The covariance between the 2 nodes.</returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double GetCovariance(uint i, ContinuousChanceNode node1, ContinuousChanceNode node2) {
			// Both nodes are checked before any of their pointers is read, so a null node fails
			// before the native call.
			ExceptionIxsazo.ThrowArgumentIsNull((node1 == null) || (node2 == null));
			double result = hcs_CApi.hcs_C.h_table_get_covariance(hcs_myPointer(),
									       hcs_TypePruner.prune(i),
									       node1.hcs_myPointer(),
									       node2.hcs_myPointer());
			// A double result cannot signal failure itself, so the native error state is checked
			// after the call.
			ExceptionIxsazo.ThrowException();
			return result;
		}
		/// <summary>Gets the size of the potential.
		/// </summary>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <returns> The size of the potential.
		/// </returns>
		/// <remarks>The number of variables assigned to the table, in other words the number of entries in the
		/// potential (or utility function).
		/// </remarks>
		public uint GetSize() {
			// Public size accessor; internal callers use GetSizeNative directly to bound their
			// loops.
			return hcs_TypePruner.prune(GetSizeNative());
		}
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		private unsafe uint GetSizeNative() {
			// Every data accessor reads the size first and takes its index and range bounds from
			// it.
			uint size = hcs_CApi.hcs_C.h_table_get_size(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(size);
			return size;
		}
		/// <summary>Gets all data of the potential of this table.
		/// </summary>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <returns>
		/// An array of doubles containing all data of the data array.
		/// </returns>
		/// <remarks>
		/// <para>
		/// Gets the data of the possibly multi-dimensional data array. The array is in a compact form
		/// indexed by a single index rather than by a multi-index. Each value in the array corresponds
		/// to a unique index in data array.
		/// </para>
		/// <para>
		/// If this table consists of zero dimensions, then there is just one potential value, and
		/// the single dimensional data array has length one.  The Size of the
		/// data array is the product of the Sizes of the dimensions of the table.
		/// </para>
		/// <para>
		/// If the table is for a chance node, then the data is the entries of the node potential.
		/// If the table is for a utility node, then the data is the entries of the utility function.
		/// </para>
		/// <para>
		/// The value used in a table entry for a discrete node can either be
		/// <ul>
		/// <li>the index of the state (using the #HAPI.Node.GetIndex method) or
		/// <li>the value of a state (using the #HAPI.ContinuousChanceNode.GetStateValue method).
		/// </ul>
		/// If the node is continuous (see #HAPI.Node.GetKind ) then the value used is that of the
		/// value of the node as well as the floating point value of any default expression
		/// that might be attached to it (see #HAPI.Node.GetDefaultExpression).
		/// </para>
		/// </remarks>
		unsafe public double[] GetData() {
			// The size is read before the data pointer, so the copy length matches the buffer. For
			// example, a table over nodes with 2 and 3 states has 6 entries, indices 0 to 5.
			uint size = GetSizeNative();
			double* data = hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			// The result is a fresh managed copy; changing it does not change the table.
			double[] hcs_data = new double[size];
			for (uint i = 0; i < size; i++) {
				hcs_data[i] = data[i];
			}
			return hcs_data;
		}

		/// <summary>Gets data of the potential for a table.
		/// </summary>
		/// <param name="start">The index of the first element in the data array.</param>
		/// <param name="count">The count of data elements.</param>
		/// <param name="data">Output: An array containing the data.  It will have the length count,
		/// but beware that if you give a null reference it will become an array of length zero by this
		/// operation.  Should have at least count elements.</param>
		/// <returns>
		/// void
		/// </returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <remarks>
		/// <para>
		/// Gets part of the data of the possibly multidimensional data array. The array is in a compact
		/// form indexed by a single index rather than by a multi-index. Each value in the array
		/// corresponds to a unique index in data array.
		/// </para>
		/// <para>
		/// If this table consists of zero variables, then there is just one potential value, and
		/// the single dimensional data array has length one.  The size of the
		/// data array is the product of the Sizes of the dimensions of the table.
		/// </para>
		/// <para>
		/// If the table is for a chance node, then data is the entries of the node potential.
		/// If the table is for a utility node, then data is the entries of the utility function.
		/// </para>
		/// <para>
		/// The value used in a table entry for a discrete node can either be
		/// <ul>
		/// <li>the index of the state (using the #HAPI.Node.GetIndex method) or
		/// <li>the value of a state (using the #HAPI.ContinuousChanceNode.GetStateValue method).
		/// </ul>
		/// If the node is continuous (see #HAPI.Node.GetKind) then the value used is that
		/// of the value of the node as well as the floating point value of any default expression that
		/// might be attached to it (see #HAPI.Node.GetDefaultExpression).
		/// </para>
		/// </remarks>
		unsafe public void GetData(ref double[] data, uint start, uint count) {
			// The data array must be non-null. Only its first count elements are written, and any
			// elements after that are left as they were.
			ExceptionIxsazo.ThrowArgumentIsNull(data);
			uint size = GetSizeNative();
			uint hcs_start = hcs_TypePruner.prune(start);
			uint hcs_count = hcs_TypePruner.prune(count);
			// The range must fit in the table and in the caller's array. With size 6, start 4 and
			// count 3 gives 7, which is more than 6, so the call throws.
			if ((hcs_start + hcs_count > size) ||
			    (hcs_count > data.Length)) {
				throw new ExceptionUsage(hcs_HAPIConstants.hcs_array_exceeds_table_length);
			}
			double* alldata = hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			for (uint i = 0; i < hcs_count; i++) {
				data[i] = alldata[hcs_start + i];
			}
		}
		/// <summary>Gets an item of data of the potential of this table.
		/// </summary>
		/// <param name="index">The index of the element to extract.</param>
		/// <returns>An item of the data array.</returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <remarks>
		/// <para>
		/// Gets an item of data of the possibly multi-dimensional data array. The array is in a compact
		/// form indexed by a single index rather than by a multi-index. Each value in the array
		/// corresponds to a unique index in data array.
		/// </para>
		/// <para>
		/// If this table consists of zero variables, then there is just one potential value, and
		/// the single dimensional data array has length one.  The Size of the
		/// data array is the product of the Sizes of the variables of the table.
		/// </para>
		/// </remarks>
		unsafe public double GetDataItem(uint index) {
			// A valid index must be below the size; an index equal to the size is rejected.
			uint size = GetSizeNative();
			uint hcs_index = hcs_TypePruner.prune(index);
			if (hcs_index >= size) {
				throw new ExceptionUsage(hcs_HAPIConstants.hcs_exception_index_is_out_of_bounds);
			}
			double* data = hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			// The value is read straight from the native buffer without copying the whole table.
			return data[hcs_index];
		}

		/// <summary>Gets the mean of the node potential of a table containing a single node.
		/// </summary>
		/// <param name="i">The i'th subpotential.</param>
		/// <param name="node">the node we ask for the mean.</param>
		/// <returns>The mean of the node.</returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double GetMean(uint i, ContinuousChanceNode node) {
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			double result = hcs_CApi.hcs_C.h_table_get_mean(hcs_myPointer(),
								 hcs_TypePruner.prune(i),
								 node.hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}
		/// <summary>Gets all the nodes in the table.
		/// </summary>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <returns>
		/// The node list with the nodes in this table.
		/// </returns>
		unsafe public NodeList GetNodes() {
			// The native node list is wrapped as it is returned.
			return new NodeList(hcs_CApi.hcs_C.h_table_get_nodes(hcs_myPointer()));
		}

		/// <summary>Gets the covariance in node potential between the node and itself.  In other words the
		/// variance of the node potential.
		/// </summary>
		/// <param name="i">The i'th subpotential.</param>
		/// <param name="node">The node we ask for the variance.</param>
		/// <returns>The variance of the node.</returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double GetVariance(uint i, ContinuousChanceNode node) {
			ExceptionIxsazo.ThrowArgumentIsNull(node);
			double result = hcs_CApi.hcs_C.h_table_get_variance(hcs_myPointer(),
									hcs_TypePruner.prune(i),
									node.hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			return result;
		}
		/// <summary>Reorders the nodes and their corresponding potentials in the table according to the order of
		/// the nodes in the list.
		/// </summary>
		/// <param name="nodes">The new order of nodes in the table.  Every node in the table must be
		/// in the node list, and every node in the nodelist must be in the table.</param>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <remarks>
		/// Reorders the nodes in the table to reflect the order they appear in the node list.
		/// The state(s) of each node will be preserved by the reordering.
		/// </remarks>
		unsafe public void ReorderNodes(NodeList nodes) {
			ExceptionIxsazo.ThrowArgumentIsNull(nodes);
			// The nodes are passed as their native handles; the native call enforces that the list
			// and the table hold the same nodes.
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_table_reorder_nodes(hcs_myPointer(), nodes.hcs_GetNodeHObjects()));
		}

		/// <summary>Sets the entire node potential for this table.
		/// </summary>
		/// <param name="newData">The new array with the new entries.  Copying is performed.</param>
		/// <remarks> The table data array is organized as described for #GetData.  Thus, the new array
		/// must have the exact same size as the existing one.
		/// </remarks>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public void SetData(double[] newData) {
			// The new array must match the table size exactly; a shorter or a longer array is
			// rejected before anything is written.
			ExceptionIxsazo.ThrowArgumentIsNull(newData);
			uint size = GetSizeNative();
			if (size != newData.Length) {
				throw new ExceptionUsage(hcs_HAPIConstants.hcs_size_mismatch);
			}
			double* data = hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			for (uint i = 0; i < size; i++) {
				data[i] = newData[i];
			}
			// The entries were written through the raw pointer, so the table is touched afterwards
			// to register the change. Every writer in this class does this after its loop.
			hcs_CApi.hcs_C._h_table_touch(hcs_myPointer());
		}
		/// <summary>Sets some entries of the node potential for this table.
		/// </summary>
		/// <param name="data">The new array with the new entries.  Copying is performed.</param>
		/// <param name="start">First entry to change.</param>
		/// <param name="count">Number of entries to change.</param>
		/// <remarks>The table data array is organized as described for #GetData.
		/// The new array entries at indices [start+0...start+count-1].
		/// </remarks>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public void SetData(double[] data, uint start, uint count) {
			ExceptionIxsazo.ThrowArgumentIsNull(data);
			uint size = GetSizeNative();
			uint hcs_start = hcs_TypePruner.prune(start);
			uint hcs_count = hcs_TypePruner.prune(count);
			// The same bounds apply as for reading a range: start plus count may not exceed the
			// size, and count may not exceed the array length.
			if ((hcs_start + hcs_count > size) ||
				(hcs_count > data.Length)) {
				throw new ExceptionUsage(hcs_HAPIConstants.hcs_array_exceeds_table_length);
			}
			double* alldata = hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			// data[0] to data[count-1] go to entries start to start+count-1. For example, start 2
			// and count 3 writes entries 2, 3 and 4.
			for (uint i = 0; i < hcs_count; i++) {
				alldata[hcs_start + i] = data[i];
			}
			// The table is touched after the direct writes, as in the full SetData.
			hcs_CApi.hcs_C._h_table_touch(hcs_myPointer());
		}

		/// <summary>Sets the entry with a given index.
		/// </summary>
		/// <param name="index">The index of the entry to change.</param>
		/// <param name="value">The new value for the entry.</param>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public void SetDataItem(uint index, double value) {
			// The index is checked against the size before the single entry is written.
			uint size = GetSizeNative();
			uint hcs_index = hcs_TypePruner.prune(index);
			if (hcs_index >= size) {
				throw new ExceptionUsage(hcs_HAPIConstants.hcs_exception_index_is_out_of_bounds);
			}
			double* data = hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			data[hcs_index] = value;
			// Touched even though only one entry changed.
			hcs_CApi.hcs_C._h_table_touch(hcs_myPointer());
		}
		/// <summary>Sets all entries in the table to a value.
		/// </summary>
		/// <param name="value">The new value for all entries.</param>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public void SetAllDataItems(double value) {
			// A table with zero nodes still has one entry, so this loop writes at least that
			// entry.
			uint size = GetSizeNative();
			double* data = hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
			ExceptionIxsazo.ThrowException();
			for (uint i = 0; i < size; i++) {
				data[i] = value;
			}
			hcs_CApi.hcs_C._h_table_touch(hcs_myPointer());
		}

		/// <summary>Gets the table index of a configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <returns>The index of the element corresponding to the configuration.
		/// </returns>
		/// <remarks>
		/// <para>
		/// Used to locate which data element, a specified configuration of discrete variables
		/// corresponds to. A data element of a table is for a chance table a probability mass
		/// or a probability density or for a utility table the values of the utility.
		/// </para>
		/// <para>
		/// For boolean and number variables it is the state index (See #HAPI.Node.GetStateIndex) that is used.
		/// For interval variables the floating point value of the interval is used.
		/// </para>
		/// </remarks>
		unsafe public uint GetIndex(ref uint[] configuration) {
			unsafe {
				ExceptionIxsazo.ThrowArgumentIsNull(configuration);
				// The configuration needs at least one entry per dimension of the table rank;
				// longer arrays are accepted.
				if (configuration.Length < hcs_CApi.hcs_C.h_table_d_rank(hcs_myPointer())) {
					throw new ExceptionUsage(hcs_HAPIConstants.hcs_size_mismatch);
				}
				// The configuration is copied into a contiguous unmanaged buffer of the caller's
				// length, because the native call reads it through a pointer.
				uint* hcs_configuration = stackalloc uint[configuration.Length];
				for (int hcs_i = 0; hcs_i < configuration.Length; hcs_i++) {
					hcs_configuration[hcs_i] = hcs_TypePruner.prune(configuration[hcs_i]);
				}
				// The native call maps the configuration to a single flat index into the data
				// array.
				uint hcs_result = hcs_CApi.hcs_C.h_table_get_index_from_configuration(
					hcs_myPointer(),
					hcs_configuration);
				ExceptionIxsazo.ThrowException();
				return hcs_TypePruner.prune(hcs_result);
			}
		}
		/// <summary>Gets the configuration corresponding to a table index.
		/// </summary>
		/// <param name="configuration">Output: A pointer to the configuration.</param>
		/// <param name="index">The index to compute the configuration of.</param>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <remarks>
		/// <para>
		/// Used to locate which configuration of discrete variables corresponds to a specified data
		/// element of a table. A data element of a table is for a chance table a probability mass
		/// or a probability density or for a utility table the values of the utility.
		/// </para>
		/// <para>
		/// For boolean and number variables it is the state index (See #HAPI.Node.GetStateIndex) that is used.
		/// For interval variables the floating point value of the interval is used.
		/// </para>
		/// </remarks>
		unsafe public void GetConfiguration(ref uint[] configuration, uint index) {
			ExceptionIxsazo.ThrowArgumentIsNull(configuration);
			uint hcs_index = hcs_TypePruner.prune(index);
			// Too short an array and an out-of-range index both raise the same size-mismatch
			// error.
			if ((configuration.Length < hcs_CApi.hcs_C.h_table_d_rank(hcs_myPointer())) ||
			    (hcs_index >= GetSizeNative())) {
				throw new ExceptionUsage(hcs_HAPIConstants.hcs_size_mismatch);
			}
			// The native call fills this buffer, and the loop below copies every element back into
			// the caller's array.
			uint* hcs_configuration = stackalloc uint[configuration.Length];
			ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_table_get_configuration_from_index(hcs_myPointer(), hcs_configuration, hcs_index));
			for (int hcs_i = 0; hcs_i < configuration.Length; hcs_i++) {
				configuration[hcs_i] = hcs_TypePruner.prune(hcs_configuration[hcs_i]);
			}
		}

		/// <summary>Gets the size of the CG representation of this table as a number of double precision values.
		/// </summary>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		/// <returns>The size of the compiled node potential
		/// or -1 is the node is not continuous.
		/// </returns>
		/// <remarks>
		/// Returns the size of the CG representation of the node potential of this
		/// continuous node or the CG representation of the utility function of this utility node.
		/// Thus, the size represents the number of double values to be returned, when the fuction
		/// #GetCGData is invoked.
		/// </remarks>
		public uint GetCGSize() {
			unsafe {
				// The native error state is checked before pruning, since the returned value alone
				// does not show a failure.
				uint i = hcs_CApi.hcs_C.h_table_get_cg_size(hcs_myPointer());
				ExceptionIxsazo.ThrowException();
				return hcs_TypePruner.prune(i);
			}
		}
		/// <summary>Computes the probability in the node potential within a particular interval for a single
		/// discrete interval node.
		/// </summary>
		/// <remarks>
		/// <para>
		/// The interval node is either the only node in the table or all states of other nodes
		/// in the table are summed out.
		/// </para>
		/// </remarks>
		/// <param name="x">The start of the interval.</param>
		/// <param name="y">The end of the interval.</param>
		/// <returns>The probability computed.</returns>
		/// <exception cref="HAPI.ExceptionIxsazo"/>
		unsafe public double ComputeProbabilityOfInterval(double x, double y) {
			// The interval bounds go to the native call unchecked; any error is raised through
			// ThrowException.
			double result = hcs_CApi.hcs_C.h_table_compute_probability_of_interval(hcs_myPointer(), x, y);
			ExceptionIxsazo.ThrowException();
			return result;
		}

	}
}
