/*
 * Low-level operations on a graph model whose objects (domains, nodes, tables, chains, cliques)
 * are reached through fixed byte offsets into unmanaged memory. Removing a node and resizing a
 * table keep several parallel buffers consistent: a null-terminated node array, a per-node byte
 * array and a packed double array whose block size depends on the node count. Other routines
 * change a node's type, rebuild and renumber lists, walk a clique tree recursively, and draw
 * uniform, Gaussian and weighted samples from a per-domain buffer of 100 doubles. Failures are
 * recorded through SetStatus, so callers usually return GetStatus() after a failed step. Each
 * ResetBound/SaveBound pair either sets a static field to positive infinity or copies it into a
 * second field.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Removes node from the table's node array. When the table holds data, it also deletes that
	/// node's slice from every block of packed doubles and its byte from the flag array. The count
	/// at +28 is decremented last, after every size derived from it has been computed.
	/// </summary>
	internal static unsafe void RemoveFromTable(NodeTable* table, GraphNode* node)
	{
		if (table == null)
		{
			return;
		}
		// The search starts after the first +24 entries, so index is relative to that later
		// section. A node not found there leaves the table untouched.
		int index = IndexOfNode(node, *(GraphNode***)((IntPtr)table + 20) + *(int*)((IntPtr)table + 24));
		if (index < 0)
		{
			return;
		}
		int* count = (int*)((IntPtr)table + 28);
		// With no buffer at +44, only the block length is recomputed (else branch); otherwise the
		// stored doubles must be compacted.
		if (*(int*)((IntPtr)table + 44) != 0)
		{
			uint stateCount = (uint)(*count);
			// Removing the only node frees both buffers and sets the block length at +36 to zero.
			if (stateCount == 1)
			{
				void* data = *(void**)((IntPtr)table + 48);
				if (data != null)
				{
					free(data);
					*(void**)((IntPtr)table + 48) = null;
				}
				void* flags = *(void**)((IntPtr)table + 40);
				if (flags != null)
				{
					free(flags);
					*(void**)((IntPtr)table + 40) = null;
				}
				*(int*)((IntPtr)table + 36) = 0;
			}
			else
			{
				// Row j of a block stores j+2 doubles, so a block for c nodes holds c(c+3)/2
				// values. The rows before the removed one take (index+3)·index/2 values; for index
				// 1 that is 2.
				uint headLength = (uint)((index + 3) * index) >> 1;
				double* target = *(double**)((IntPtr)table + 48);
				double* source = target;
				*(int*)((IntPtr)table + 36) += -1 - (int)stateCount;
				// The block length has just shrunk by stateCount+1, which is c(c+3)/2 minus
				// (c−1)(c+2)/2. For c=3 it drops from 9 to 5.
				uint blocks = (uint)(*(int*)((IntPtr)table + 32));
				if (blocks > 0)
				{
					// Each row after the removed one loses one column: it is copied as index+1
					// values, one skipped value, then the remaining row values.
					uint tailRows = stateCount - (uint)index;
					do
					{
						// memmove is used because in the first block target and source coincide.
						// The source then skips the removed row of index+2 values.
						memmove(target, source, headLength * 8);
						target += headLength;
						source += headLength + index + 2;
						uint row = 1u;
						while (row < tailRows)
						{
							// Worked case c=3, index 1: row 0 (2 values) is kept and row 1 (3
							// values) is skipped. Row 2 (4 values) keeps 2, drops 1 and keeps 1,
							// giving the 5 values of the new block.
							memcpy(target, source, (uint)(index * 8 + 8));
							target += index + 1;
							source += index + 2;
							memcpy(target, source, row * 8);
							target += row;
							source += row;
							row++;
						}
						blocks--;
					}
					while (blocks > 0);
				}
				uint cells = (uint)(*(int*)((IntPtr)table + 36) * *(int*)((IntPtr)table + 32));
				uint dataBytes;
				// The byte size saturates to uint.MaxValue when multiplying by 8 would overflow 32
				// bits; 536870911 is the largest count whose size fits.
				if (cells > 536870911)
				{
					dataBytes = uint.MaxValue;
				}
				else
				{
					dataBytes = cells << 3;
				}
				*(void**)((IntPtr)table + 48) = hhh15936(*(void**)((IntPtr)table + 48), dataBytes);
				// The removed node's flag byte is closed up by moving the count−index−1 bytes
				// after it down one place. The array is then shrunk to count−1 bytes.
				byte* flag = *(byte**)((IntPtr)table + 40) + index;
				memmove(flag, flag + 1, (uint)(*count - index - 1));
				*(void**)((IntPtr)table + 40) = hhh15936(*(void**)((IntPtr)table + 40), (uint)(*count - 1));
			}
		}
		else
		{
			// Without stored data, the block length is still kept equal to c(c+3)/2 for the new
			// count. For example, going from 4 nodes to 3 gives 9.
			uint remaining = (uint)(*count - 1);
			*(int*)((IntPtr)table + 36) = (int)((remaining + 3) * remaining >> 1);
		}
		RemoveNodeAt(*(GraphNode***)((IntPtr)table + 20), (uint)(*(int*)((IntPtr)table + 24) + index));
		// RemoveNodeAt has also moved the terminator down. count+offset slots, taken before the
		// decrement, are exactly the remaining entries plus that terminator.
		uint entries = (uint)(*count + *(int*)((IntPtr)table + 24));
		uint entryBytes;
		if (entries > 1073741823)
		{
			entryBytes = uint.MaxValue;
		}
		else
		{
			entryBytes = entries << 2;
		}
		*(void**)((IntPtr)table + 20) = hhh15936(*(void**)((IntPtr)table + 20), entryBytes);
		*count = *count - 1;
	}

	/// <summary>
	/// Positive infinity is greater than every finite double. Each other ResetBound method follows
	/// this pattern on its own field, and each SaveBound copies that field into a second one.
	/// </summary>
	internal static void ResetBoundR()
	{
		bwr = double.PositiveInfinity;
	}

	internal static void SaveBoundR()
	{
		bwt = bwr;
	}

	internal static void ResetBoundV()
	{
		bwv = double.PositiveInfinity;
	}

	internal static void SaveBoundV()
	{
		bwx = bwv;
	}

	internal static void ResetBoundZ()
	{
		bwz = double.PositiveInfinity;
	}

	internal static void SaveBoundZ()
	{
		bxb = bwz;
	}

	/// <summary>
	/// Deletes the entry at index from a null-terminated array by shifting each following pointer
	/// down one slot, up to and including the terminator. For example, [A,B,C,null] with index 1
	/// becomes [A,C,null,null]. index must name an existing entry, because the slot after it is
	/// read unconditionally.
	/// </summary>
	internal static unsafe void RemoveNodeAt(GraphNode** nodes, uint index)
	{
		nodes = nodes + index;
		GraphNode** next = nodes + 1;
		GraphNode* current = *next;
		*nodes = current;
		if (current != null)
		{
			do
			{
				nodes = next;
				next = nodes + 1;
				current = *next;
				*nodes = current;
			}
			while (current != null);
		}
	}

	/// <summary>
	/// A node that IndexOfNode does not find leaves the array unchanged.
	/// </summary>
	internal static unsafe void RemoveNode(GraphNode** nodes, GraphNode* node)
	{
		int index = IndexOfNode(node, nodes);
		if (index >= 0)
		{
			RemoveNodeAt(nodes, (uint)index);
		}
	}

	internal static void ResetBoundD2()
	{
		bxd = double.PositiveInfinity;
	}

	internal static void SaveBoundD()
	{
		bxf = bxd;
	}

	/// <summary>
	/// A null table or node does nothing. A node whose +8 field is nonzero is removed from the
	/// table; any other node is passed to hhh13422 with state.
	/// </summary>
	internal static unsafe void UpdateNode(NodeTable* table, GraphNode* node, uint state)
	{
		if (table != null && node != null)
		{
			if (*(int*)((IntPtr)node + 8) != 0)
			{
				RemoveFromTable(table, node);
			}
			else
			{
				hhh13422(table, node, state);
			}
		}
	}

	internal static void ResetBoundH2()
	{
		bxh = double.PositiveInfinity;
	}

	internal static void SaveBoundH()
	{
		bxj = bxh;
	}

	/// <summary>
	/// Records InvalidArgument unless node is non-null and parent appears in the node array at
	/// node+20. Only after that check passes is dxb called, with a zero third argument.
	/// </summary>
	internal static unsafe StatusCode ValidateAttachment(GraphNode* node, GraphNode* parent)
	{
		StatusCode status;
		if (node != null && ContainsNode(parent, *(GraphNode***)((IntPtr)node + 20)) != 0)
		{
			status = StatusCode.Ok;
		}
		else
		{
			status = StatusCode.InvalidArgument;
		}
		if (SetStatus(status) != StatusCode.Ok)
		{
			return StatusCode.InvalidArgument;
		}
		return dxb(node, parent, 0u);
	}

	internal static void ResetBoundL2()
	{
		bxl = double.PositiveInfinity;
	}

	internal static void SaveBoundL()
	{
		bxn = bxl;
	}

	/// <summary>
	/// Compares each name from hhh6221 with strcmp over the node's +248 count and returns the first
	/// match. A null label or no match gives -1; node itself is not checked for null.
	/// </summary>
	internal static unsafe int FindIndexByName(GraphNode* node, sbyte* label)
	{
		if (label != null)
		{
			uint count = (uint)(*(int*)((IntPtr)node + 248));
			for (uint index = 0u; index < count; index++)
			{
				if (strcmp(hhh6221(node, index), label) == 0)
				{
					return (int)index;
				}
			}
		}
		return -1;
	}

	internal static void ResetBoundF2()
	{
		byf = double.PositiveInfinity;
	}

	internal static void SaveBoundF()
	{
		byh = byf;
	}

	internal static void ResetBoundJ2()
	{
		byj = double.PositiveInfinity;
	}

	internal static void SaveBoundJ()
	{
		byl = byj;
	}

	/// <summary>
	/// Expects k of at least 1, because the first value is read and k decremented before any test.
	/// For example, p = {2, 7, 5} with k = 3 gives 7.
	/// </summary>
	internal static unsafe float MaxOfFloats2(float* p, uint k)
	{
		float max = *p;
		k = k - 1u;
		p = p + 1;
		if (k > 0)
		{
			do
			{
				if ((double)max < (double)(*p))
				{
					max = *p;
				}
				k = k - 1u;
				p = p + 1;
			}
			while (k > 0);
		}
		return max;
	}

	/// <summary>
	/// A domain with a child array at +1720 answers only through its children, recursing over that
	/// null-terminated array; its own chains are then not examined. Otherwise the chains at +20,
	/// linked through +8, are scanned for a nonzero +52 field.
	/// </summary>
	internal static unsafe int HasPendingChildren(Domain* domain)
	{
		Domain** children = *(Domain***)((IntPtr)domain + 1720);
		if (children != null)
		{
			while (*children != null)
			{
				if (HasPendingChildren(*children) != 0)
				{
					return 1;
				}
				children++;
			}
			return 0;
		}
		Chain* chain = *(Chain**)((IntPtr)domain + 20);
		while (chain != null)
		{
			if (*(int*)((IntPtr)chain + 52) != 0)
			{
				return 1;
			}
			chain = *(Chain**)((IntPtr)chain + 8);
		}
		return 0;
	}

	/// <summary>
	/// A null chain records InvalidArgument and returns -1. Otherwise the +52 field is returned,
	/// the same field HasPendingChildren tests.
	/// </summary>
	internal static unsafe int GetJumpCount(Chain* jt)
	{
		StatusCode status;
		if (jt == null)
		{
			status = StatusCode.InvalidArgument;
		}
		else
		{
			status = StatusCode.Ok;
		}
		if (SetStatus(status) != StatusCode.Ok)
		{
			return -1;
		}
		return *(int*)((IntPtr)jt + 52);
	}

	/// <summary>
	/// Checks the +32 floats at +44. Each must be non-negative, below float.MaxValue (so MaxValue
	/// and infinity fail) and not NaN, since NaN is the only value unequal to itself. The first bad
	/// value records InvalidValue; an empty table gives Ok. Negative zero passes, because -0f &lt;
	/// 0f is false.
	/// </summary>
	internal static unsafe StatusCode CheckValuesValid(NodeTable* table)
	{
		float* values = *(float**)((IntPtr)table + 44);
		uint count = (uint)(*(int*)((IntPtr)table + 32));
		while (count > 0)
		{
			if (*values < 0f || *values >= 3.4028234663852886E+38)
			{
				return SetStatus(StatusCode.InvalidValue);
			}
			double value = *values;
			if (value != value)
			{
				return SetStatus(StatusCode.InvalidValue);
			}
			count--;
			values++;
		}
		return SetStatus(StatusCode.Ok);
	}

	internal static unsafe StatusCode ResolveNodeStates(Domain* domain)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.InvalidArgument;
		}
		else
		{
			status = StatusCode.Ok;
		}
		if (SetStatus(status) != StatusCode.Ok)
		{
			return StatusCode.InvalidArgument;
		}
		// A nonzero child-array field at +1720 hands the whole job to hhh14063.
		if (*(int*)((IntPtr)domain + 1720) != 0)
		{
			return hhh14063(domain);
		}
		// When +656 is zero, NotCompiled is recorded, and the call returns it if SetStatus reports
		// a non-Ok result.
		if (*(int*)((IntPtr)domain + 656) == 0 && SetStatus(StatusCode.NotCompiled) != StatusCode.Ok)
		{
			return StatusCode.NotCompiled;
		}
		if (hhh6742(domain) == 0)
		{
			return SetStatus(StatusCode.NotReady);
		}
		// hhh14521 is required only when +4 exceeds 1 and +592 is positive; if it fails, its
		// recorded status is passed back.
		if (*(uint*)((IntPtr)domain + 4) > 1u && *(uint*)((IntPtr)domain + 592) > 0u && hhh14521(domain) != StatusCode.Ok)
		{
			return GetStatus();
		}
		StatusCode result = StatusCode.Ok;
		Chain* chain = *(Chain**)((IntPtr)domain + 20);
		// Every chain whose +100 flag is clear is processed, even after an earlier failure. result
		// keeps the first non-Ok status, so later successes cannot hide it.
		while (chain != null)
		{
			if (*(int*)((IntPtr)chain + 100) == 0)
			{
				StatusCode chainStatus = dya(chain);
				if (result == StatusCode.Ok)
				{
					result = chainStatus;
				}
			}
			chain = *(Chain**)((IntPtr)chain + 8);
		}
		// The +100 flag is then cleared on every chain, including those skipped above.
		Chain* current = *(Chain**)((IntPtr)domain + 20);
		while (current != null)
		{
			*(int*)((IntPtr)current + 100) = 0;
			current = *(Chain**)((IntPtr)current + 8);
		}
		return SetStatus(result);
	}

	/// <summary>
	/// Post-order walk of the clique tree through the neighbor list at +12, where each entry holds
	/// a clique, a block and a next link. Every neighbor other than parent is visited first, with
	/// self as its parent and that link's block as its destination. The block linking back to
	/// parent is passed with destination to CanReachDestination only after all subtrees succeed; a
	/// root call with null parent only recurses.
	/// </summary>
	internal static unsafe StatusCode FindRoute(Clique* self, Clique* parent, ControlBlock* destination)
	{
		ControlBlock* parentBlock = null;
		neighbor_structure* neighbor = *(neighbor_structure**)((IntPtr)self + 12);
		while (neighbor != null)
		{
			Clique* clique = *(Clique**)neighbor;
			ControlBlock* block = *(ControlBlock**)((IntPtr)neighbor + 4);
			if (clique == parent)
			{
				parentBlock = block;
			}
			else if (FindRoute(clique, self, block) != StatusCode.Ok)
			{
				return GetStatus();
			}
			neighbor = *(neighbor_structure**)((IntPtr)neighbor + 8);
		}
		if (parent != null && CanReachDestination(parentBlock, destination) != StatusCode.Ok)
		{
			return GetStatus();
		}
		return SetStatus(StatusCode.Ok);
	}

	/// <summary>
	/// Runs DispatchPropagation, then hhh11251, on source and stops at the first failure. Only if
	/// both succeed are source's element info at +16 and destination processed.
	/// </summary>
	internal static unsafe StatusCode CanReachDestination(ControlBlock* source, ControlBlock* destination)
	{
		if (DispatchPropagation(source, ElementKind.Separator, EvidenceMode.Normal, 0) == StatusCode.Ok && hhh11251(source) == StatusCode.Ok)
		{
			hhh8973(*(ElementInfo*)((IntPtr)source + 16), ElementKind.Separator);
			return Propagate(destination, 0);
		}
		return GetStatus();
	}

	internal static void ResetBoundN2()
	{
		byn = double.PositiveInfinity;
	}

	internal static void SaveBoundN()
	{
		byp = byn;
	}

	/// <summary>
	/// Returns s1·s2, or uint.MaxValue when the product would not fit, since -1 cast to uint is
	/// that maximum. For example, 4 × 1073741824 saturates because 1073741824 exceeds uint.MaxValue
	/// / 4 = 1073741823. s1 = 0 gives 0.
	/// </summary>
	internal static uint SafeMultiply(uint s1, uint s2)
	{
		int product;
		if (s1 != 0 && s2 > uint.MaxValue / s1)
		{
			product = -1;
		}
		else
		{
			product = (int)(s1 * s2);
		}
		return (uint)product;
	}

	/// <summary>
	/// Grows the table from the size at +32 to new_size entries. It reallocates the float array at
	/// +44 and, if present, the double array at +48, which holds +36 doubles per entry. The data is
	/// treated as m groups of old_count blocks of n entries; each group becomes new_count blocks,
	/// with the extra blocks copied from the group's first block.
	/// </summary>
	internal static unsafe StatusCode ResizeTable(NodeTable* table, uint new_size, uint m, uint n, uint old_count, uint new_count)
	{
		float* values = *(float**)((IntPtr)table + 44);
		if (values != null)
		{
			uint added = new_count - old_count;
			uint oldSize = (uint)(*(int*)((IntPtr)table + 32));
			uint valueBytes;
			if (new_size > 1073741823u)
			{
				valueBytes = uint.MaxValue;
			}
			else
			{
				valueBytes = new_size << 2;
			}
			// If the float array cannot be reallocated, the table is left as it was and the
			// recorded status is returned.
			float* newValues = (float*)hhh10158(values, valueBytes);
			if (newValues == null)
			{
				return GetStatus();
			}
			*(float**)((IntPtr)table + 44) = newValues;
			double* data = *(double**)((IntPtr)table + 48);
			if (data != null)
			{
				uint rowLength = (uint)(*(int*)((IntPtr)table + 36));
				uint dataBytes = uint.MaxValue;
				if (rowLength <= uint.MaxValue / new_size)
				{
					uint cells = rowLength * new_size;
					if (cells <= 536870911u)
					{
						dataBytes = cells << 3;
					}
				}
				double* newData = (double*)hhh10158(data, dataBytes);
				// When the second reallocation fails, the float array is shrunk back so that both
				// buffers still describe oldSize entries.
				if (newData == null)
				{
					*(void**)((IntPtr)table + 44) = hhh15936(*(void**)((IntPtr)table + 44), SafeMultiply(4u, oldSize));
					return GetStatus();
				}
				*(double**)((IntPtr)table + 48) = newData;
				uint blockLength = rowLength * n;
				uint groupLength = blockLength * old_count;
				double* target = newData + rowLength * new_size;
				double* source = newData + rowLength * oldSize;
				// Groups are handled from last to first, since each moves to an address no lower
				// than its old one; memmove covers a group overlapping its old place. The loops
				// assume oldSize = m·old_count·n and new_size = m·new_count·n.
				for (uint group = m; group > 0; group--)
				{
					source -= groupLength;
					for (uint copy = added; copy > 0; copy--)
					{
						target -= blockLength;
						memcpy(target, source, blockLength * 8);
					}
					target -= groupLength;
					memmove(target, source, groupLength * 8);
				}
			}
			// Worked case with m = 1, n = 1, old_count = 2 and new_count = 3: [a, b] becomes [a,
			// b, a]. a is first copied to slot 2, then [a, b] is moved into slots 0–1.
			uint valueGroupLength = n * old_count;
			values = *(float**)((IntPtr)table + 44);
			float* valueTarget = values + new_size;
			float* valueSource = values + oldSize;
			for (uint group = m; group > 0; group--)
			{
				valueSource -= valueGroupLength;
				for (uint copy = added; copy > 0; copy--)
				{
					valueTarget -= n;
					memcpy(valueTarget, valueSource, n * 4);
				}
				valueTarget -= valueGroupLength;
				memmove(valueTarget, valueSource, valueGroupLength * 4);
			}
		}
		*(int*)((IntPtr)table + 32) = (int)new_size;
		// The new size is stored even when the table has no float array.
		return SetStatus(StatusCode.Ok);
	}

	internal static void ResetBoundQ()
	{
		byr = double.PositiveInfinity;
	}

	internal static void SaveBoundQ()
	{
		byt = byr;
	}

	/// <summary>
	/// Detaches the node list at +564 and rebuilds it by pushing runs back onto the head, which
	/// reverses their order. A run follows +312 while +184 is nonzero and ends at the first node
	/// where it is zero. A run whose last node has nonzero +196 is dropped. Otherwise, if that
	/// node's +200 owner is set, only the owner followed by that last node is pushed; without an
	/// owner, the whole run is pushed.
	/// </summary>
	internal static unsafe void RebuildNodeList(Domain* domain)
	{
		GraphNode* pending = *(GraphNode**)((IntPtr)domain + 564);
		*(GraphNode**)((IntPtr)domain + 564) = null;
		while (pending != null)
		{
			GraphNode* first = pending;
			GraphNode* last = pending;
			while (*(int*)((IntPtr)last + 184) != 0)
			{
				last = *(GraphNode**)((IntPtr)last + 312);
			}
			pending = *(GraphNode**)((IntPtr)last + 312);
			if (*(uint*)((IntPtr)last + 196) == 0u)
			{
				GraphNode* owner = *(GraphNode**)((IntPtr)last + 200);
				if (owner != null)
				{
					first = owner;
					*(GraphNode**)((IntPtr)owner + 312) = last;
				}
				*(GraphNode**)((IntPtr)last + 312) = *(GraphNode**)((IntPtr)domain + 564);
				*(GraphNode**)((IntPtr)domain + 564) = first;
			}
		}
		// Nodes are then numbered downward from +568 along the new list. For example, with +568 =
		// 5, three nodes get 5, 4 and 3.
		uint number = (uint)(*(int*)((IntPtr)domain + 568));
		for (GraphNode* node = *(GraphNode**)((IntPtr)domain + 564); node != null; node = *(GraphNode**)((IntPtr)node + 312))
		{
			*(int*)((IntPtr)node + 12) = (int)number;
			number--;
		}
		uint tableNumber = 0u;
		// The table list at +24 is reversed through its +64 links, and each table gets a 1-based
		// number at offset 0 in its old order. For example, A, B, C become C, B, A, numbered A=1,
		// B=2, C=3.
		NodeTable* remaining = *(NodeTable**)((IntPtr)domain + 24);
		*(NodeTable**)((IntPtr)domain + 24) = null;
		while (remaining != null)
		{
			NodeTable* current = remaining;
			NodeTable** link = (NodeTable**)((IntPtr)current + 64);
			remaining = *link;
			*link = *(NodeTable**)((IntPtr)domain + 24);
			*(NodeTable**)((IntPtr)domain + 24) = current;
			tableNumber++;
			*(int*)current = (int)tableNumber;
		}
	}

	internal static void ResetBoundC2()
	{
		bzc = double.PositiveInfinity;
	}

	internal static void SaveBoundC()
	{
		bze = bzc;
	}

	/// <summary>
	/// Writes each node that has a non-negative +8 and for which ResolveNodeState is nonzero. It
	/// stops at the first dyl failure; success returns Ok without recording a status.
	/// </summary>
	internal static unsafe StatusCode WriteNodesToFile(Domain* domain, _iobuf* file)
	{
		GraphNode* node = *(GraphNode**)((IntPtr)domain + 564);
		while (node != null)
		{
			if (*(int*)((IntPtr)node + 8) >= 0 && ResolveNodeState(node) != 0 && dyl(node, file) != StatusCode.Ok)
			{
				return GetStatus();
			}
			node = *(GraphNode**)((IntPtr)node + 312);
		}
		return StatusCode.Ok;
	}

	internal static void ResetBoundG2()
	{
		bzg = double.PositiveInfinity;
	}

	internal static void SaveBoundG()
	{
		bzi = bzg;
	}

	internal static unsafe GraphNode** GetNodeArray(Domain* domain)
	{
		return hhh15783(domain, 0u);
	}

	/// <summary>
	/// Sums into a double; k = 0 gives 0.0.
	/// </summary>
	internal static unsafe double SumSingles(float* p, uint k)
	{
		double sum = 0.0;
		if (k > 0)
		{
			do
			{
				sum = (double)(*p) + sum;
				k = k - 1u;
				p = p + 1;
			}
			while (k > 0);
		}
		return sum;
	}

	internal static unsafe StatusCode ComputeNodeValue(GraphNode* node, uint input, float* alpha, float* beta, float* gamma, float* delta)
	{
		return hhh7303(node, input, 0u, alpha, beta, gamma, delta);
	}

	internal static void ResetBoundK2()
	{
		bzk = double.PositiveInfinity;
	}

	internal static void SaveBoundK()
	{
		bzm = bzk;
	}

	/// <summary>
	/// A name already held by another class is rejected with DuplicateName; a name held by this
	/// class is accepted unchanged.
	/// </summary>
	internal static unsafe StatusCode RegisterClassName(Category2* w_class, sbyte* name)
	{
		StatusCode status;
		if (w_class != null && name != null)
		{
			status = StatusCode.Ok;
		}
		else
		{
			status = StatusCode.InvalidArgument;
		}
		if (SetStatus(status) != StatusCode.Ok)
		{
			return StatusCode.InvalidArgument;
		}
		Category2* existing = FindCategory(*(hhh12628**)((IntPtr)w_class + 1692), name);
		if (existing != null)
		{
			if (existing != w_class)
			{
				return SetStatus(StatusCode.DuplicateName);
			}
			return StatusCode.Ok;
		}
		if (ValidateQualifiedName(name, 0) != StatusCode.Ok)
		{
			return GetStatus();
		}
		// The copy is made before the old name at +1696 is freed, so an invalid name or a failed
		// copy leaves the current name in place.
		sbyte* copy = hhh13183(name);
		if (copy == null)
		{
			return GetStatus();
		}
		free(*(void**)((IntPtr)w_class + 1696));
		*(sbyte**)((IntPtr)w_class + 1696) = copy;
		return StatusCode.Ok;
	}

	internal static void ResetBoundO2()
	{
		bzo = double.PositiveInfinity;
	}

	internal static void SaveBoundO()
	{
		bzq = bzo;
	}

	/// <summary>
	/// Only a non-null node with +8, +184 and +196 all zero may change. Every check runs before any
	/// field is written, so a rejected call leaves node and domain unchanged. A call that changes
	/// nothing returns Ok at once.
	/// </summary>
	internal static unsafe StatusCode SetNodeType(GraphNode* node, NodeCategory category, NodeSubtype subtype)
	{
		StatusCode status;
		if (node != null && *(int*)((IntPtr)node + 8) == 0 && *(int*)((IntPtr)node + 184) == 0 && *(uint*)((IntPtr)node + 196) == 0u)
		{
			status = StatusCode.Ok;
		}
		else
		{
			status = StatusCode.InvalidArgument;
		}
		if (SetStatus(status) != StatusCode.Ok)
		{
			return StatusCode.InvalidArgument;
		}
		int currentCategory = *(int*)((IntPtr)node + 4);
		bool categoryChanged = currentCategory != (int)category;
		bool subtypeChanged = *(int*)((IntPtr)node + 288) != (int)subtype;
		if (!categoryChanged && !subtypeChanged)
		{
			return StatusCode.Ok;
		}
		Domain* domain = *(Domain**)node;
		if (categoryChanged)
		{
			// A category change needs a current category other than Instance and zero values at
			// +56, +152 and +156; only Chance and Decision are accepted as targets.
			if (currentCategory != (int)NodeCategory.Instance && *(int*)((IntPtr)node + 56) == 0 && *(int*)((IntPtr)node + 152) == 0 && *(int*)((IntPtr)node + 156) == 0)
			{
				switch (category)
				{
				case NodeCategory.Chance:
					break;
				case NodeCategory.Decision:
					// Decision is refused with NotAllowed when +576 is positive. It is refused
					// with InvalidModel when +592 is positive, +584 and +588 sum to zero, and
					// hhh10676 returns zero.
					if (*(uint*)((IntPtr)domain + 576) > 0u)
					{
						return SetStatus(StatusCode.NotAllowed);
					}
					if (*(uint*)((IntPtr)domain + 592) == 0u || *(int*)((IntPtr)domain + 588) + *(int*)((IntPtr)domain + 584) != 0 || hhh10676(domain) != 0)
					{
						break;
					}
					return SetStatus(StatusCode.InvalidModel);
				default:
					return SetStatus(StatusCode.InvalidArgument);
				}
			}
			else
			{
				return SetStatus(StatusCode.InvalidArgument);
			}
		}
		if (subtypeChanged)
		{
			switch (subtype)
			{
			case NodeSubtype.Label:
			case NodeSubtype.Numbered:
			case NodeSubtype.Interval:
				break;
			case NodeSubtype.Boolean:
				// Boolean requires exactly two in the +248 count.
				if (*(int*)((IntPtr)node + 248) != 2)
				{
					return SetStatus(StatusCode.InvalidArgument);
				}
				break;
			default:
				return SetStatus(StatusCode.InvalidArgument);
			}
		}
		if (categoryChanged)
		{
			// Only Chance and Decision pass the checks, so the else branch is a change to
			// Decision. The counters at +580 and +584 move in opposite directions.
			if (category == NodeCategory.Chance)
			{
				*(int*)((IntPtr)domain + 580) = *(int*)((IntPtr)domain + 580) + 1;
				*(int*)((IntPtr)domain + 584) = *(int*)((IntPtr)domain + 584) - 1;
			}
			else
			{
				*(int*)((IntPtr)domain + 580) = *(int*)((IntPtr)domain + 580) - 1;
				*(int*)((IntPtr)domain + 584) = *(int*)((IntPtr)domain + 584) + 1;
			}
			Domain* owner = *(Domain**)node;
			// Across the whole domain, the per-node buffers at +128 and +132 are freed when the
			// matching marker at +728 or +732 is non-negative; that marker is then set to -1.
			if (*(int*)((IntPtr)owner + 728) >= 0)
			{
				for (GraphNode* member = *(GraphNode**)((IntPtr)owner + 564); member != null; member = *(GraphNode**)((IntPtr)member + 312))
				{
					void* cache = *(void**)((IntPtr)member + 128);
					if (cache != null)
					{
						free(cache);
						*(void**)((IntPtr)member + 128) = null;
					}
				}
				*(int*)((IntPtr)owner + 728) = -1;
			}
			if (*(int*)((IntPtr)owner + 732) >= 0)
			{
				for (GraphNode* member = *(GraphNode**)((IntPtr)owner + 564); member != null; member = *(GraphNode**)((IntPtr)member + 312))
				{
					void* cache = *(void**)((IntPtr)member + 132);
					if (cache != null)
					{
						free(cache);
						*(void**)((IntPtr)member + 132) = null;
					}
				}
				*(int*)((IntPtr)owner + 732) = -1;
			}
			hhh11290(domain);
			*(int*)((IntPtr)node + 4) = (int)category;
		}
		if (subtypeChanged)
		{
			*(int*)((IntPtr)node + 288) = (int)subtype;
			hhh6147(node);
		}
		// hhh10607 runs after any change, whether of category or subtype.
		hhh10607(node);
		return StatusCode.Ok;
	}

	/// <summary>
	/// Passes the node's current category, so only the subtype branch of SetNodeType can act.
	/// </summary>
	internal static unsafe StatusCode SetNodeSubtype(GraphNode* node, NodeSubtype subtype)
	{
		if (node != null)
		{
			return SetNodeType(node, (NodeCategory)(*(int*)((IntPtr)node + 4)), subtype);
		}
		return SetStatus(StatusCode.InvalidArgument);
	}

	internal static void ResetBoundS()
	{
		bzs = double.PositiveInfinity;
	}

	internal static void SaveBoundS()
	{
		bzu = bzs;
	}

	internal static void ResetBoundW()
	{
		bzw = double.PositiveInfinity;
	}

	internal static void SaveBoundW()
	{
		bzy = bzw;
	}

	/// <summary>
	/// log_file is stored as given, and null is accepted; only a null domain is rejected.
	/// </summary>
	internal static unsafe StatusCode SetLogFile(Domain* domain, _iobuf* log_file)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.InvalidArgument;
		}
		else
		{
			status = StatusCode.Ok;
		}
		if (SetStatus(status) != StatusCode.Ok)
		{
			return StatusCode.InvalidArgument;
		}
		*(_iobuf**)((IntPtr)domain + 560) = log_file;
		return StatusCode.Ok;
	}

	internal static void ResetBoundA2()
	{
		caa = double.PositiveInfinity;
	}

	internal static void SaveBoundA()
	{
		cac = caa;
	}

	/// <summary>
	/// Folds each unsigned byte as hash = (hash·2 + byte) mod hash_size. For "ab" with size 7: 97
	/// mod 7 = 6, then (12 + 98) mod 7 = 5. An empty string gives 0; hash_size 0 throws
	/// DivideByZeroException.
	/// </summary>
	internal static unsafe uint ComputeStringHash(sbyte* s, uint hash_size)
	{
		uint hash = 0u;
		sbyte character = *s;
		if (character != 0)
		{
			do
			{
				hash = (hash * 2 + (byte)character) % hash_size;
				s = s + 1;
				character = *s;
			}
			while (character != 0);
		}
		return hash;
	}

	internal static void ResetBoundE2()
	{
		cae = double.PositiveInfinity;
	}

	internal static void SaveBoundE()
	{
		cag = cae;
	}

	/// <summary>
	/// Setting the current count again returns Ok. If ValidateChildren fails, +248 stays unchanged
	/// and validation reruns with the old count. The first failure's status is then recorded again,
	/// since the rerun may have replaced it.
	/// </summary>
	internal static unsafe StatusCode SetChildCount(GraphNode* node, uint n)
	{
		if (n == *(uint*)((IntPtr)node + 248))
		{
			return SetStatus(StatusCode.Ok);
		}
		if (ValidateChildren(node, n) != StatusCode.Ok)
		{
			StatusCode status = GetStatus();
			ValidateChildren(node, *(uint*)((IntPtr)node + 248));
			return SetStatus(status);
		}
		*(uint*)((IntPtr)node + 248) = n;
		return StatusCode.Ok;
	}

	/// <summary>
	/// Same rollback pattern with dzj: on failure, dzj reruns with old_count and the original
	/// status is recorded again.
	/// </summary>
	internal static unsafe StatusCode TrySetChildCount(GraphNode* node, uint old_count, uint new_count)
	{
		if (dzj(node, new_count) != StatusCode.Ok)
		{
			StatusCode status = GetStatus();
			dzj(node, old_count);
			return SetStatus(status);
		}
		return StatusCode.Ok;
	}

	/// <summary>
	/// Applies dzo to node and then to each entry of the null-terminated array at +24, with node as
	/// the second argument. The first failure stops the walk.
	/// </summary>
	internal static unsafe StatusCode ValidateChildren(GraphNode* node, uint n)
	{
		if (dzo(node, node, n) != StatusCode.Ok)
		{
			return GetStatus();
		}
		GraphNode** children = *(GraphNode***)((IntPtr)node + 24);
		if (children != null)
		{
			while (*children != null)
			{
				if (dzo(*children, node, n) != StatusCode.Ok)
				{
					return GetStatus();
				}
				children++;
			}
		}
		return StatusCode.Ok;
	}

	internal static void ResetBoundI2()
	{
		cai = double.PositiveInfinity;
	}

	internal static void SaveBoundI()
	{
		cak = cai;
	}

	internal static void ResetBoundM2()
	{
		cam = double.PositiveInfinity;
	}

	internal static void SaveBoundM()
	{
		cao = cam;
	}

	/// <summary>
	/// Refreshes the 100 doubles at +840 in one pass. Entries 0–36 each add entry i+63; entries
	/// 37–99 add entry i−37, which has already been refreshed. Keeping only sum − (int)sum holds
	/// values in [0, 1) when both inputs are in that range; for example, 0.7 + 0.6 leaves 0.3.
	/// </summary>
	internal static unsafe void AdvanceLaggedFibonacci(Domain* domain)
	{
		double* current = (double*)((IntPtr)domain + 840);
		double* lagged = current + 63;
		uint remaining = 37u;
		do
		{
			double sum = *lagged + *current;
			*current = sum - (int)sum;
			remaining--;
			current = current + 1;
			lagged = lagged + 1;
		}
		while (remaining > 0);
		lagged = current - 37;
		remaining = 63u;
		do
		{
			double sum = *lagged + *current;
			*current = sum - (int)sum;
			remaining--;
			current = current + 1;
			lagged = lagged + 1;
		}
		while (remaining > 0);
	}

	/// <summary>
	/// Moves the read cursor at +1640 forward by count values and refreshes the buffer once per 100
	/// passed. For example, a cursor at 95 with count 10 reaches 105: one refresh, and the cursor
	/// lands at 5. The int at +1644 is then set to 100.
	/// </summary>
	internal static unsafe void SkipRandomValues(Domain* domain, uint count)
	{
		double* values = (double*)((IntPtr)domain + 840);
		uint position = (uint)(*(double**)((IntPtr)domain + 1640) - values) + count;
		if (position >= 100)
		{
			uint rounds = position / 100;
			do
			{
				AdvanceLaggedFibonacci(domain);
				position -= 100;
				rounds--;
			}
			while (rounds > 0);
		}
		*(double**)((IntPtr)domain + 1640) = values + position;
		*(int*)((IntPtr)domain + 1644) = 100;
	}

	/// <summary>
	/// A null domain records InvalidArgument and returns -1.0; otherwise the next value from dzv is
	/// returned.
	/// </summary>
	internal static unsafe double NextUniform(Domain* domain)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.InvalidArgument;
		}
		else
		{
			status = StatusCode.Ok;
		}
		if (SetStatus(status) != StatusCode.Ok)
		{
			return -1.0;
		}
		return dzv(domain);
	}

	/// <summary>
	/// A variance of zero returns mu without drawing. Otherwise a ratio-of-uniforms rejection loop
	/// draws pairs until v² ≤ −4·ln u; u must be positive for both the division and the logarithm.
	/// The accepted v is scaled by the standard deviation and shifted by mu.
	/// </summary>
	internal static unsafe double NextGaussian(Domain* domain, double mu, double variance)
	{
		double u;
		double v;
		if (variance == 0.0)
		{
			return mu;
		}
		double deviation = Math.Sqrt(variance);
		while (true)
		{
			u = dzv(domain);
			if (u > 0.0)
			{
				v = (dzv(domain) - 0.5) * 1.7155277699214135 / u;
				if (v * v <= Math.Log(u) * -4.0)
				{
					break;
				}
			}
		}
		return v * deviation + mu;
	}

	/// <summary>
	/// A null domain, or a variance that is negative or NaN, records InvalidArgument and returns
	/// -1.0. A valid draw can also be -1.0, so only the recorded status tells the two apart.
	/// </summary>
	internal static unsafe double SampleGaussian(Domain* domain, double mean, double variance)
	{
		StatusCode status;
		if (domain != null && variance >= 0.0)
		{
			status = StatusCode.Ok;
		}
		else
		{
			status = StatusCode.InvalidArgument;
		}
		if (SetStatus(status) != StatusCode.Ok)
		{
			return -1.0;
		}
		return NextGaussian(domain, mean, variance);
	}

	/// <summary>
	/// When +8 is zero, the result is 1 if +264 is non-negative and 0 otherwise; any other node
	/// returns its +248 count.
	/// </summary>
	internal static unsafe int GetStateFlag(GraphNode* node)
	{
		int flag;
		if (*(int*)((IntPtr)node + 8) == 0)
		{
			int hasState;
			if (*(int*)((IntPtr)node + 264) < 0)
			{
				hasState = 0;
			}
			else
			{
				hasState = 1;
			}
			flag = hasState;
		}
		else
		{
			flag = *(int*)((IntPtr)node + 248);
		}
		return flag;
	}

	/// <summary>
	/// Draws two values: the first sets threshold = U·sum/2, and the second chooses a scan from the
	/// front or the back. The scan adds weights until the total exceeds threshold, so each half of
	/// the mass is covered with probability 1/2 and each index is picked in proportion to its
	/// weight. For p = [1, 3] with sum 4, a front scan picks 0 when threshold &lt; 1, and a back
	/// scan always picks 1, so 0 comes out with probability 1/4. sum must not exceed the total of
	/// the n weights, so that each scan stops inside the array.
	/// </summary>
	internal static unsafe uint SampleIndexByWeight(Domain* domain, float* p, uint n, double sum)
	{
		uint index;
		double threshold = dzv(domain) * (sum * 0.5);
		if (dzv(domain) < 0.5)
		{
			index = 0u;
			double total = *p;
			while (total <= threshold)
			{
				index++;
				total = (double)p[index] + total;
			}
		}
		else
		{
			index = n - 1u;
			double total = p[index];
			while (total <= threshold)
			{
				index--;
				total = (double)p[index] + total;
			}
		}
		return index;
	}

	/// <summary>
	/// Product over the clique tree seen from self. The link to parent gives eac(source, that
	/// link's block), and each other neighbor adds a recursive factor that uses its own link block
	/// as source. A negative value from any step is returned at once; with a null parent the
	/// product starts at 1.
	/// </summary>
	internal static unsafe double ComputeLikelihood(Clique* self, Clique* parent, ControlBlock* source)
	{
		double result = 1.0;
		if (parent != null)
		{
			neighbor_structure* link = *(neighbor_structure**)((IntPtr)self + 12);
			while (*(Clique**)link != parent)
			{
				link = *(neighbor_structure**)((IntPtr)link + 8);
			}
			ControlBlock* destination = *(ControlBlock**)((IntPtr)link + 4);
			result = eac(source, destination);
			if (result < 0.0)
			{
				return result;
			}
		}
		neighbor_structure* neighbor = *(neighbor_structure**)((IntPtr)self + 12);
		while (neighbor != null)
		{
			Clique* clique = *(Clique**)neighbor;
			if (clique != parent)
			{
				double factor = ComputeLikelihood(clique, self, *(ControlBlock**)((IntPtr)neighbor + 4));
				if (factor < 0.0)
				{
					return factor;
				}
				result = factor * result;
			}
			neighbor = *(neighbor_structure**)((IntPtr)neighbor + 8);
		}
		return result;
	}

	/// <summary>
	/// Walks nested levels described by 12-byte ControlData records: the first uint is the element
	/// count, the second is the stride in floats, and the next record describes level−1. At level 0
	/// each visited float is added to *s, and the first one that lifts *s above r is returned. *s
	/// carries over across recursion, so visiting 0.2, 0.5, 0.3 with r = 0.6 returns the 0.5
	/// element. null means the sum never passed r.
	/// </summary>
	internal static unsafe float* FindCumulativeIndex(float* A, ControlData* control_data, uint level, double r, double* s)
	{
		uint count = *(uint*)control_data;
		uint stride = *(uint*)((IntPtr)control_data + 4);
		if (level == 0)
		{
			while (count > 0)
			{
				double total = *A + *s;
				*s = total;
				if (total > r)
				{
					return A;
				}
				count--;
				A = A + stride;
			}
			return null;
		}
		if (count > 0)
		{
			uint innerLevel = level - 1;
			ControlData* inner = (ControlData*)((IntPtr)control_data + 12);
			do
			{
				float* found = FindCumulativeIndex(A, inner, innerLevel, r, s);
				if (found != null)
				{
					return found;
				}
				count--;
				A = A + stride;
			}
			while (count > 0);
		}
		return null;
	}
}
