/*
 * Low-level routines that work on packed records through fixed byte offsets. They cover a control
 * record that pairs two tables with a two-half array of 12-byte records, table and model records,
 * copying of node attributes, a string-interning data set backed by a chained hash table, and
 * helpers that parse numbers from text. Most creation routines allocate with hhh15446, fill fixed
 * fields, and on a failed step release what they built and return null. Statuses pass through
 * hhh5845 and callers test the result against zero. Several size computations saturate to
 * UINT_MAX, so an overflowing product never becomes a small wrapped request.
 */
using System;

internal partial class Module1 {
	/// <summary>
	/// Picks the first table from offset 8, or from offset 12 when that is zero, and the second
	/// table from 16, or 20 when that is zero. It then hands cuv the record array at offset 24, the
	/// first table, and the second table's node list (offset 20) with its count (offset 24).
	/// </summary>
	internal static unsafe void hhh14470(
		hhh16573* control) {
		hhh12146* table;
		uint second_table;
		uint first_table;
		hhh12146* B;

		first_table = (uint)(*(int*)((nint)control + 8));
		if (first_table != 0) {
			B = first_table;
		} else {
			B = *(int*)((nint)control + 12);
		}
		second_table = (uint)(*(int*)((nint)control + 16));
		if (second_table != 0) {
			table = second_table;
		} else {
			table = *(int*)((nint)control + 20);
		}
		cuv(*(int*)((nint)control + 24), B, *(int*)((nint)table + 20), (uint)(*(int*)((nint)table + 24)));
	}

	/// <summary>
	/// Builds one result per trailing entry of B's node list. The source starts after B's first
	/// (B+24) entries and runs for (B+28) entries. Each entry is passed to hhh13879 together with
	/// the part of A's list that follows A's first (A+24) entries. Returns null if the result array
	/// cannot be allocated.
	/// </summary>
	internal static unsafe uint* cux(
		hhh12146* A,
		hhh12146* B) {
		uint* p_table2;
		uint* p_table1;
		uint nit;
		uint size;
		int d_t;
		hhh12146* A_1;
		hhh12146* table;
		hhh8851** table2;

		table2 = *(int*)((nint)B + 24) * 4 + *(int*)((nint)B + 20);
		size = (uint)(*(int*)((nint)B + 28));
		int allocation_size;
		// A count above 1073741823 would overflow when multiplied by 4, so UINT_MAX is requested
		// instead of a wrapped small size.
		if (size > 1073741823) {
			allocation_size = -1/*UINT_MAX*/;
		} else {
			allocation_size = (int)size << 2;
		}
		p_table2 = (uint*)hhh15446((uint)allocation_size);
		if (!(p_table2 != null)) {
			return null;
		}
		nit = 0;
		if (0u < (uint)(*(int*)((nint)B + 28))) {
			A_1 = (hhh12146*)((nint)A + 24);
			table = (hhh12146*)((nint)A + 20);
			p_table1 = p_table2;
			// The byte distance between the source and destination arrays lets a single advancing
			// pointer address both arrays in the loop.
			d_t = (int)((nint)table2 - (nint)p_table2);
			do {
				*(int*)p_table1 = hhh13879(
					*(int*)(d_t + (nint)p_table1), *(int*)A_1 * 4 + *(int*)table);
				nit = nit + 1u;
				p_table1 = (uint*)((nint)p_table1 + 4);
			} while (nit < (uint)(*(int*)((nint)B + 28)));
		}
		return p_table2;
	}

	/// <summary>
	/// Resets the working state of a control record. The record array at offset 24 holds two halves
	/// of first-table-count records, 12 bytes each. The second half is copied over the first, then
	/// counters 28, 32 and 36 are rebuilt from the table counts.
	/// </summary>
	internal static unsafe void cuy(
		hhh16573* control) {
		uint second_length;
		hhh12146* table1, table2;
		hhh11214* A;
		uint size;

		table2 = *(int*)((nint)control + 8);
		if (!(table2 != null)) {
			table2 = *(int*)((nint)control + 12);
		}
		table1 = *(int*)((nint)control + 16);
		if (!(table1 != null)) {
			table1 = *(int*)((nint)control + 20);
		}
		A = *(int*)((nint)control + 24);
		// Example: a first-table count of 4 gives 48 bytes, so bytes 48..95 are copied onto bytes
		// 0..47.
		size = (uint)(*(int*)((nint)table2 + 24) * 12);
		memcpy(A, (int)size + (nint)A, (uint)size);
		// Offset 28 receives the second table's count, or 0 when there is no second table. Offset
		// 32 receives the remainder of the first count, so 7 and 3 give 3 and 4.
		if (table1 != null) {
			second_length = (uint)(*(int*)((nint)table1 + 24));
		} else {
			second_length = 0;
		}
		*(int*)((nint)control + 28) = (int)second_length;
		*(int*)((nint)control + 32) = *(int*)((nint)table2 + 24) - (int)second_length;
		*(int*)((nint)control + 36) = 0;
	}

	/// <summary>
	/// cuy must run first so the working half and counters are reset before cvb (only when
	/// use_evidence is non-zero) and cva operate on them.
	/// </summary>
	internal static unsafe void hhh12080(
		hhh16573* control,
		int use_evidence) {
		cuy(control);
		if (use_evidence != 0) {
			cvb(control);
		}
		cva(control);
	}

	/// <summary>
	/// Same reset-then-process order as hhh12080, with cvc in the middle step.
	/// </summary>
	internal static unsafe void hhh14813(
		hhh16573* control) {
		cuy(control);
		cvc(control);
		cva(control);
	}

	/// <summary>
	/// Creates a control record for the domain and gives it room for count*2 records of 12 bytes,
	/// two halves of count each, as cuy expects. Example: count 5 gives 10 records, 120 bytes. If
	/// the array cannot be allocated, the control record is released through hhh10712 and null is
	/// returned.
	/// </summary>
	internal static unsafe hhh16573* hhh6762(
		hhh17010* domain,
		uint count) {
		hhh16573* control;
		uint size_of_table;
		void* p;
		int allocation_size;

		control = hhh17256(domain, 0);
		if (!(control != null)) {
			return 0;
		}
		size_of_table = count << 1;
		// Above UINT_MAX/12 the byte size would overflow, so UINT_MAX is requested instead.
		if (size_of_table > 357913941/*UINT_MAX/12*/) {
			allocation_size = -1/*UINT_MAX*/;
		} else {
			allocation_size = (int)size_of_table * 12;
		}
		p = hhh15446((uint)allocation_size);
		*(int*)((nint)control + 24) = (int)p;
		if (p != null) {
			return control;
		} else {
			hhh10712(control);
			return 0;
		}
	}

	/// <summary>
	/// Installs A as the first table, has cuw fill the second half of the record array (starting at
	/// record A+24) from A, then runs hhh12080 with evidence. hhh12080's cuy copies that second
	/// half into the working first half.
	/// </summary>
	internal static unsafe void hhh9316(
		hhh16573* control,
		hhh12146* A) {
		*(int*)((nint)control + 8) = A;
		cuw(
			*(int*)((nint)A + 24) * 12 + *(int*)((nint)control + 24), A, 0);
		hhh12080(control, 1);
	}

	/// <summary>
	/// Creates a sibling control record in the same domain (offset 4) for tables A and B. The
	/// record-array pointer and counters 28, 32, 36 and 44 are taken from the parent, so both
	/// records refer to the same record array.
	/// </summary>
	internal static unsafe hhh16573* hhh9279(
		hhh16573* control,
		hhh12146* A,
		hhh12146* B) {
		hhh16573* task_control;

		task_control = hhh17256(*(int*)((nint)control + 4), 0);
		if (!(task_control != null)) {
			return 0;
		}
		*(int*)((nint)task_control + 8) = A;
		*(int*)((nint)task_control + 16) = B;
		*(int*)((nint)task_control + 24) = *(int*)((nint)control + 24);
		*(int*)((nint)task_control + 28) = *(int*)((nint)control + 28);
		*(int*)((nint)task_control + 32) = *(int*)((nint)control + 32);
		*(int*)((nint)task_control + 36) = *(int*)((nint)control + 36);
		*(int*)((nint)task_control + 44) = *(int*)((nint)control + 44);
		// The cux array at offset 40 is built only when B has trailing entries. If building fails,
		// the new record is released with hhh14079 and null is returned.
		if ((uint)(*(int*)((nint)B + 28)) > 0u) {
			uint* res = cux(A, B);
			*(int*)((nint)task_control + 40) = (int)res;
			if (!(res != null)) {
				hhh14079(task_control);
				return 0;
			}
		}
		return task_control;
	}

	/// <summary>
	/// Like hhh9279, but the record takes its domain from A's offset 4 and gets no record array or
	/// counters from another control record.
	/// </summary>
	internal static unsafe hhh16573* hhh9630(
		hhh12146* A,
		hhh12146* B) {
		hhh16573* control;

		control = hhh17256(*(int*)((nint)A + 4), 0);
		if (!(control != null)) {
			return 0;
		}
		*(int*)((nint)control + 8) = A;
		*(int*)((nint)control + 16) = B;
		if ((uint)(*(int*)((nint)B + 28)) > 0u) {
			uint* res = cux(A, B);
			*(int*)((nint)control + 40) = (int)res;
			if (!(res != null)) {
				hhh10712(control);
				return 0;
			}
		}
		return control;
	}

	/// <summary>
	/// Each parameterless pair like cvd/cve sets one static field to positive infinity and then
	/// copies it to a second field. The setter has to run before the copier for the copy to hold
	/// infinity.
	/// </summary>
	internal static void cvd() {
		aos = double.PositiveInfinity;
	}

	internal static void cve() {
		aou = aos;
	}

	internal static unsafe hhh17010* hhh8010() {
		return hhh12609(0);
	}

	internal static void cvf() {
		aow = double.PositiveInfinity;
	}

	internal static void cvg() {
		aoy = aow;
	}

	/// <summary>
	/// Creates a chance node in C1 that refers to C2 and registers it with the list at C2+1720. For
	/// each entry of the zero-terminated array at C2+1716, the node is passed to hhh17139. Returns
	/// null with a status set on any rejected argument or failed step.
	/// </summary>
	internal static unsafe hhh8851* hhh8580(
		hhh14451* C1,
		hhh14451* C2) {
		hhh8851* HCN_node;
		uint number_of_parameters;
		hhh8851** p_modifier_node;
		uint model_size;
		hhh14451* p_modifier_model;
		bool valid;
		hhh14831 status;

		// Both pointers must be non-null, must hold the same value at offset 1704, and hhh14672
		// must return zero for C2.
		if (C1 != null && C2 != null && *(int*)((nint)C1 + 1704) == *(int*)((nint)C2 + 1704) && hhh14672((hhh17010*)C2) == 0) {
			valid = true;
		} else {
			valid = false;
		}
		status = hhh5845(valid ? hhh14831.OK : hhh14831.InvalidArgument);
		if ((int)status != 0) {
			return 0;
		}
		if (hhh12026((hhh17010*)C1, C2) != 0) {
			hhh5845(hhh14831.CliqueAndModCliqueAreInSubDomain);
			return 0;
		}
		p_modifier_model = (hhh14451*)((nint)C2 + 1720);
		if ((int)hhh11328((hhh8851***)p_modifier_model) != 0) {
			return 0;
		}
		// hhh11560 is called with the CHANCE, NoTables and XPRS options for the node in C1.
		HCN_node = hhh11560((hhh17010*)C1, hhh13137.CHANCE, hhh10629.NoTables, hhh9736.XPRS, 0);
		if (!(HCN_node != null)) {
			return 0;
		}
		*(int*)((nint)HCN_node + 308) = C2;
		hhh11918(*(int*)((nint)p_modifier_model), HCN_node);
		number_of_parameters = (uint)(*(int*)((nint)C2 + 1716));
		if (number_of_parameters != 0) {
			p_modifier_node = number_of_parameters;
			model_size = (uint)(*(int*)((nint)p_modifier_node));
			while (model_size != 0) {
				if (!(hhh17139(HCN_node, model_size) != null)) {
					// The last error is captured before hhh15125 removes the node and is then set
					// again. The caller therefore sees the hhh17139 failure, not any status left
					// by the cleanup.
					hhh14831 last_exception_1 = hhh14815();
					hhh15125(HCN_node);
					hhh5845(last_exception_1);
					return 0;
				}
				p_modifier_node = (hhh8851**)((nint)p_modifier_node + 4);
				model_size = (uint)(*(int*)((nint)p_modifier_node));
			}
		}
		return HCN_node;
	}

	internal static void cvi() {
		apa = double.PositiveInfinity;
	}

	internal static void cvj() {
		apc = apa;
	}

	/// <summary>
	/// Replaces the model at node+168 with a new one built from tab_nodes. The node must pass every
	/// check in the condition below, otherwise InvalidArgument is set and null is returned.
	/// </summary>
	internal static unsafe hhh15505* hhh11731(
		hhh8851* node,
		hhh8851** tab_nodes) {
		hhh15505* CHC_model;

		bool valid;
		hhh14831 status;
		if (node != null && *(int*)((nint)node + 4) != 6 && *(int*)((nint)node + 8) <= 0 && *(int*)((nint)node + 192) == 0 && tab_nodes != null && hhh9370(*(int*)node, tab_nodes) != 0 && cvk(tab_nodes) != 0 && hhh14072(tab_nodes, *(int*)((nint)node + 20)) != 0) {
			valid = true;
		} else {
			valid = false;
		}
		status = hhh5845(valid ? hhh14831.OK : hhh14831.InvalidArgument);
		if ((int)status != 0) {
			return 0;
		}
		CHC_model = hhh10999(node, tab_nodes);
		if (!(CHC_model != null)) {
			return 0;
		}
		// The old model is released only after the new one exists, so a failed creation leaves the
		// node's existing model in place.
		hhh10404(*(int*)((nint)node + 168));
		*(int*)((nint)node + 168) = CHC_model;
		hhh9547(node);
		return CHC_model;
	}

	/// <summary>
	/// Allocates a 32-byte model record with its own copy of the node list (made by hhh7316) at
	/// offset 0 and the owner at offset 12. Offsets 16 and 20 start at 1 and 25. The index slot at
	/// 28 starts at -1 until hhh16553 sets it. If the list copy fails, the record is freed.
	/// </summary>
	internal static unsafe hhh15505* hhh10999(
		hhh8851* owner,
		hhh8851** nodes) {
		hhh15505* CHC_model;
		hhh8851** p_old_node;

		CHC_model = (hhh15505*)hhh15446(32);
		if (!(CHC_model != null)) {
			return 0;
		}
		p_old_node = hhh7316(nodes);
		*(int*)((nint)CHC_model + 0) = p_old_node;
		if (!(p_old_node != null)) {
			free(CHC_model);
			return 0;
		}
		*(int*)((nint)CHC_model + 4) = 0;
		*(int*)((nint)CHC_model + 8) = 0;
		*(int*)((nint)CHC_model + 12) = owner;
		*(int*)((nint)CHC_model + 16) = 1;
		*(int*)((nint)CHC_model + 20) = 25;
		*(int*)((nint)CHC_model + 24) = 0;
		*(int*)((nint)CHC_model + 28) = -1/*undefined*/;
		return CHC_model;
	}

	internal static void cvl() {
		apf = double.PositiveInfinity;
	}

	internal static void cvm() {
		aph = apf;
	}

	/// <summary>
	/// Saturating addition. Example: 4000000000 + 400000000 exceeds UINT_MAX, so UINT_MAX is
	/// returned instead of the wrapped 105032704.
	/// </summary>
	internal static uint cvn(
		uint s1,
		uint s2) {
		int sum;
		if (s2 > UInt32.MaxValue - s1) {
			sum = -1;
		} else {
			sum = (int)(s1 + s2);
		}
		return (uint)sum;
	}

	/// <summary>
	/// Deep-copies a linked list of records, recursing through the next pointer at offset 8. Each
	/// record's two strings (offsets 0 and 4) are duplicated with hhh13183. On a failure the
	/// current level frees its strings and record and returns null, and each caller level then
	/// frees its own.
	/// </summary>
	internal static unsafe hhh6896* cvo(
		hhh6896* e) {
		hhh6896* copy;
		hhh6896* copy_of_next;
		uint size_of_e;

		copy = hhh12770(0, 0);
		if (!(copy != null)) {
			return 0;
		}
		sbyte* copy_of_name = hhh13183(*(int*)e);
		*(int*)((nint)copy + 0) = (int)copy_of_name;
		if (copy_of_name != null) {
			sbyte* copy_of_value = hhh13183(*(int*)((nint)e + 4));
			*(int*)((nint)copy + 4) = (int)copy_of_value;
			if (copy_of_value != null) {
				size_of_e = (uint)(*(int*)((nint)e + 8));
				if (size_of_e == 0) {
					return copy;
				}
				copy_of_next = cvo((hhh6896*)size_of_e);
				*(int*)((nint)copy + 8) = copy_of_next;
				if (copy_of_next != null) {
					return copy;
				}
			}
		}

		free(*(int*)((nint)copy + 4));
		free(*(int*)((nint)copy + 0));
		free(copy);
		return 0;
	}

	/// <summary>
	/// Copies the label at offset 40 through hhh14748 and the list at offset 248 through cvo, then
	/// copies the words at offsets 44 and 48. On failure it returns hhh14815's status, with any
	/// fields copied so far left in place.
	/// </summary>
	internal static unsafe hhh14831 cvp(
		hhh8851* node,
		hhh8851* w_new) {
		hhh6896* copy_of_user_data;
		uint size_of_user_data;
		uint label;

		label = (uint)(*(int*)((nint)node + 40));
		if (label != 0 && (int)hhh14748(w_new, label) != 0) {
			return hhh14815();
		}
		size_of_user_data = (uint)(*(int*)((nint)node + 248));
		if (size_of_user_data != 0) {
			copy_of_user_data = cvo((hhh6896*)size_of_user_data);
			*(int*)((nint)w_new + 248) = copy_of_user_data;
			if (!(copy_of_user_data != null)) {
				return hhh14815();
			}
		}
		*(int*)((nint)w_new + 44) = *(int*)((nint)node + 44);
		*(int*)((nint)w_new + 48) = *(int*)((nint)node + 48);
		return hhh5845(hhh14831.OK);
	}

	/// <summary>
	/// Copies values that depend on offset 8. When it is zero, the value at 272 is copied, and a
	/// value of -2 also duplicates the array of (node+256) doubles held at 276. When it is
	/// positive, the count at 256 is copied, plus the double at 264 if that count is non-zero.
	/// </summary>
	internal static unsafe hhh14831 cvr(
		hhh8851* node,
		hhh8851* w_new) {
		void* p_mean;
		uint size_of_table;
		uint state_number;

		if (*(int*)((nint)node + 8) == 0) {
			int kind =
			*(int*)((nint)node + 272);
			*(int*)((nint)w_new + 272) = kind;
			if (kind == -2) {
				size_of_table = (uint)(*(int*)((nint)node + 256));
				int allocation_size;
				// More than 536870911 doubles would overflow the 32-bit byte size, so UINT_MAX is
				// requested.
				if (size_of_table > 536870911) {
					allocation_size = -1/*UINT_MAX*/;
				} else {
					allocation_size = (int)size_of_table << 3;
				}
				p_mean = hhh15446((uint)allocation_size);
				*(int*)((nint)w_new + 276) = (int)p_mean;
				if (!(p_mean != null)) {
					return hhh14815();
				}
				memcpy(p_mean, *(int*)((nint)node + 276), (uint)(*(int*)((nint)node + 256) << 3));
			}
		}
		if (*(int*)((nint)node + 8) > 0) {
			state_number = (uint)(*(int*)((nint)node + 256));
			*(int*)((nint)w_new + 256) = (int)state_number;
			if (state_number != 0) {
				*(double*)((nint)w_new + 264) = *(double*)((nint)node + 264);
			}
		}
		return hhh5845(hhh14831.OK);
	}

	/// <summary>
	/// Builds a domain from w_class with cvt. When the limit at offset 1788 is positive, it sums a
	/// weight over the node chain (starting at 564 and linked through 336), stores the total at
	/// 1784, and rejects the domain if the total exceeds the limit. cvy runs last.
	/// </summary>
	internal static unsafe hhh17010* hhh7803(
		hhh14451* w_class) {
		hhh17010* domain;
		hhh8851* node;
		uint maximum_number_of_detached_nodes;
		int kind;
		uint number_of_detached_nodes;
		int count_of_kind;
		uint limit;
		hhh14831 status;

		status = hhh5845(w_class == null ? hhh14831.InvalidArgument : hhh14831.OK);
		if ((int)status != 0) {
			return 0;
		}
		domain = cvt(w_class, 0, 0, 0);
		if (!(domain != null)) {
			return 0;
		}
		limit = (uint)(*(int*)((nint)domain + 1788));
		if (limit > 0) {
			maximum_number_of_detached_nodes = 0;
			node = *(int*)((nint)domain + 564);
			if (node != null) {
				do {
					kind = *(int*)((nint)node + 8);
					// Weight: the count at offset 256 when offset 8 is zero, 1 when it is
					// negative, 2 when it is positive. Example: weights 3, 2 and 1 total 6, which
					// fails a limit of 5.
					if (kind == 0) {
						number_of_detached_nodes = (uint)(*(int*)((nint)node + 256));
					} else {
						if (kind <= 0) {
							count_of_kind = 1;
						} else {
							count_of_kind = 2;
						}
						number_of_detached_nodes = (uint)count_of_kind;
					}
					int sum;
					if (number_of_detached_nodes > UInt32.MaxValue - maximum_number_of_detached_nodes) {
						sum = -1;
					} else {
						sum = (int)(number_of_detached_nodes + maximum_number_of_detached_nodes);
					}
					maximum_number_of_detached_nodes = (uint)sum;
					node = *(int*)((nint)node + 336);
				} while (node != null);
			}
			*(int*)((nint)domain + 1784) = (int)maximum_number_of_detached_nodes;
			if (maximum_number_of_detached_nodes > limit) {
				hhh8630(domain);
				hhh5845(hhh14831.MaximumNumberOfDetachedNodesTooSmall);
				return 0;
			}
		}
		if ((int)cvy(domain) != 0) {
			// The error is captured before hhh8630 disposes of the domain, so the caller gets
			// cvy's status.
			hhh14831 last_error = hhh14815();
			hhh8630(domain);
			hhh5845(last_error);
			return 0;
		}
		return domain;
	}

	internal static void cvz() {
		apj = double.PositiveInfinity;
	}

	internal static void cwa() {
		apl = apj;
	}

	/// <summary>
	/// Allocates a 68-byte table owned by home. Offset 32 starts at 1, and offsets 52 and 60 start
	/// at -1; 60 is the index slot that hhh9099/hhh11633 use. When link is non-zero, the table is
	/// pushed onto the head of home's list at offset 24, chained through offset 64.
	/// </summary>
	internal static unsafe hhh12146* cwb(
		hhh17010* home,
		int link) {
		hhh12146* table_new;

		table_new = (hhh12146*)hhh15446(68);
		if (!(table_new != null)) {
			return 0;
		}
		*(int*)((nint)table_new + 4) = home;
		*(int*)((nint)table_new + 8) = 0;
		*(int*)((nint)table_new + 0) = 0;
		*(int*)((nint)table_new + 20) = 0;
		*(int*)((nint)table_new + 28) = 0;
		*(int*)((nint)table_new + 24) = 0;
		*(int*)((nint)table_new + 12) = 0;
		*(int*)((nint)table_new + 16) = 0;
		*(int*)((nint)table_new + 32) = 1;
		*(int*)((nint)table_new + 36) = 0;
		*(int*)((nint)table_new + 44) = 0;
		*(int*)((nint)table_new + 48) = 0;
		*(int*)((nint)table_new + 40) = 0;
		*(int*)((nint)table_new + 52) = -1;
		*(int*)((nint)table_new + 56) = 0;
		*(int*)((nint)table_new + 60) = -1;
		if (link != 0) {
			*(int*)((nint)table_new + 64) = *(int*)((nint)home + 24);
			*(int*)((nint)home + 24) = table_new;
			*(int*)((nint)home + 8) = *(int*)((nint)home + 8) + 1;
			// The incremented count becomes the table's number. Example: a home holding 3 linked
			// tables gives the new table number 4.
			uint new_length = (uint)(*(int*)((nint)home + 8));
			*(int*)((nint)table_new + 0) = (int)new_length;
		}
		return table_new;
	}

	/// <summary>
	/// Creates a table in the same home and copies the fields at offsets 12–36 plus a private copy
	/// of the node list. Value arrays are allocated and copied only when the source has them at
	/// offset 44. On failure, the partial copy is disposed of with hhh14751.
	/// </summary>
	internal static unsafe hhh12146* hhh15252(
		hhh12146* table,
		int link) {
		hhh12146* table_new;

		table_new = cwb((hhh17010*)*(int*)((nint)table + 4), link);
		if (!(table_new != null)) {
			return 0;
		}
		*(int*)((nint)table_new + 12) = *(int*)((nint)table + 12);
		*(int*)((nint)table_new + 16) = *(int*)((nint)table + 16);
		*(int*)((nint)table_new + 24) = *(int*)((nint)table + 24);
		*(int*)((nint)table_new + 28) = *(int*)((nint)table + 28);
		*(int*)((nint)table_new + 32) = *(int*)((nint)table + 32);
		*(int*)((nint)table_new + 36) = *(int*)((nint)table + 36);
		hhh8851** copy_of_nodes = hhh7316(*(int*)((nint)table + 20));
		*(int*)((nint)table_new + 20) = copy_of_nodes;
		if (!(copy_of_nodes != null)) {
			hhh14751(table_new);
			return 0;
		}
		if (*(int*)((nint)table + 44) != 0) {
			if ((int)hhh13974(table_new) != 0) {
				hhh14751(table_new);
				return 0;
			}
			hhh12839(table_new, table);
		}
		return table_new;
	}

	/// <summary>
	/// Copies the value arrays from one table into another. The destination must already have
	/// arrays sized for from's counts: (from+32) doubles at 44, and when offset 28 is positive,
	/// (from+36)*(from+32) doubles at 48 plus (from+28) bytes at 40.
	/// </summary>
	internal static unsafe void hhh12839(
		hhh12146* to,
		hhh12146* from) {
		// Copying a table onto itself is skipped, since memcpy with overlapping source and
		// destination is undefined.
		if ((nint)to != (nint)from) {
			memcpy(*(int*)((nint)to + 44), *(int*)((nint)from + 44), (uint)(*(int*)((nint)from + 32) << 3));
			if ((uint)(*(int*)((nint)from + 28)) > 0u) {
				memcpy(*(int*)((nint)to + 48), *(int*)((nint)from + 48), (uint)(*(int*)((nint)from + 36) * *(int*)((nint)from + 32) << 3));
				memcpy(*(int*)((nint)to + 40), *(int*)((nint)from + 40), (uint)(*(int*)((nint)from + 28)));
			}
		}
	}

	/// <summary>
	/// Allocates a table's value arrays unless offset 44 already holds one: (table+32) doubles at
	/// 44, and when (table+36) is positive, states*nodes doubles at 48 and (table+28) bytes at 40.
	/// On success it calls hhh15305.
	/// </summary>
	internal static unsafe hhh14831 hhh13974(
		hhh12146* table) {
		uint number_of_nodes;
		uint number_of_states;
		void* ptr;
		uint size_of_proba;
		void* p_proba_of_EQ_value;
		uint size_of_table;
		void* p;
		uint size_of_table_1;
		uint size_of_state;
		uint number_of_parameterized_nodes;
		bool allocated;

		if (*(int*)((nint)table + 44) != 0) {
			return hhh5845(hhh14831.OK);
		}
		number_of_nodes = (uint)(*(int*)((nint)table + 32));
		number_of_states = (uint)(*(int*)((nint)table + 36));
		int allocation_size;
		if (number_of_nodes > 536870911) {
			allocation_size = -1;
		} else {
			allocation_size = (int)number_of_nodes << 3;
		}
		ptr = hhh15446((uint)allocation_size);
		*(int*)((nint)table + 44) = (int)ptr;
		if (!(ptr != null)) {
			return hhh14815();
		}
		// UINT_MAX is kept unless both the multiplication and the shift by 3 fit. Example: 1000
		// nodes with 3 states gives 3000 doubles, 24000 bytes.
		if (number_of_states > 0u) {
			size_of_proba = uint.MaxValue;
			if (number_of_states <= uint.MaxValue / number_of_nodes) {
				size_of_state = number_of_states * number_of_nodes;
				if (size_of_state <= 536870911) {
					size_of_proba = size_of_state << 3;
				}
			}
			p_proba_of_EQ_value = hhh15446(size_of_proba);
			*(int*)((nint)table + 48) = (int)p_proba_of_EQ_value;
			allocated = false;
			if (p_proba_of_EQ_value != null) {
				number_of_parameterized_nodes = (uint)(*(int*)((nint)table + 28));
				int parameter_size;
				if (number_of_parameterized_nodes > uint.MaxValue) {
					parameter_size = -1/*UINT_MAX*/;
				} else {
					parameter_size = (int)number_of_parameterized_nodes;
				}
				p = hhh15446((uint)parameter_size);
				*(int*)((nint)table + 40) = (int)p;
				allocated = p != null;
			}
			// The arrays at 44 and 48 are freed and reset to null, so a later call starts over
			// instead of seeing a half-built table.
			if (!allocated) {
				size_of_table = (uint)(*(int*)((nint)table + 44));
				if (size_of_table != 0) {
					free(size_of_table);
					*(int*)((nint)table + 44) = 0/*NULL*/;
				}
				size_of_table_1 = (uint)(*(int*)((nint)table + 48));
				if (size_of_table_1 != 0) {
					free(size_of_table_1);
					*(int*)((nint)table + 48) = 0/*NULL*/;
				}
				return hhh14815();
			}
		}
		hhh15305(table);
		return hhh14831.OK;
	}

	internal static void cwc() {
		app = double.PositiveInfinity;
	}

	internal static void cwd() {
		apr = app;
	}

	/// <summary>
	/// Each setter/getter pair in this run stores an index in one fixed slot of its record. For
	/// tables, models and data sets, the constructors shown here preset that slot to -1.
	/// </summary>
	internal static unsafe void hhh15950(
		hhh12628* cc,
		int index) {
		*(int*)((nint)cc + 20) = index;
	}

	internal static unsafe int hhh6432(
		hhh12628* cc) {
		return *(int*)((nint)cc + 20);
	}

	internal static unsafe void hhh11657(
		hhh17010* domain,
		int index) {
		*(int*)((nint)domain + 1796) = index;
	}

	internal static unsafe int hhh7040(
		hhh17010* domain) {
		return *(int*)((nint)domain + 1796);
	}

	internal static unsafe void hhh6235(
		hhh17566* data_set,
		int index) {
		*(int*)((nint)data_set + 36) = index;
	}

	internal static unsafe int hhh16879(
		hhh17566* data_set) {
		return *(int*)((nint)data_set + 36);
	}

	internal static unsafe void hhh16815(
		hhh8851* node,
		int index) {
		*(int*)((nint)node + 252) = index;
	}

	internal static unsafe int hhh14408(
		hhh8851* node) {
		return *(int*)((nint)node + 252);
	}

	internal static unsafe void hhh11649(
		hhh9369* jt,
		int index) {
		*(int*)((nint)jt + 156) = index;
	}

	internal static unsafe int hhh15988(
		hhh9369* jt) {
		return *(int*)((nint)jt + 156);
	}

	internal static unsafe void hhh9099(
		hhh12146* table,
		int index) {
		*(int*)((nint)table + 60) = index;
	}

	internal static unsafe int hhh11633(
		hhh12146* table) {
		return *(int*)((nint)table + 60);
	}

	internal static unsafe void hhh15581(
		hhh14368* clique,
		int index) {
		*(int*)((nint)clique + 60) = index;
	}

	internal static unsafe int hhh7427(
		hhh14368* clique) {
		return *(int*)((nint)clique + 60);
	}

	internal static unsafe void hhh16553(
		hhh15505* model,
		int index) {
		*(int*)((nint)model + 28) = index;
	}

	internal static unsafe int hhh15920(
		hhh15505* model) {
		return *(int*)((nint)model + 28);
	}

	/// <summary>
	/// Closes the file held at domain+560. Clearing the field makes a repeated call do nothing.
	/// </summary>
	internal static unsafe void hhh11875(
		hhh17010* domain) {
		uint le_file;

		le_file = (uint)(*(int*)((nint)domain + 560));
		if (le_file != 0) {
			fclose(le_file);
			*(int*)((nint)domain + 560) = 0;
		}
	}

	internal static void cwe() {
		apz = double.PositiveInfinity;
	}

	internal static void cwf() {
		aqb = apz;
	}

	/// <summary>
	/// Saturating multiplication. A zero s1 gives 0 without dividing. Example: 70000 * 70000 is
	/// about 4.9e9, so UINT_MAX is returned.
	/// </summary>
	internal static uint cwg(
		uint s1,
		uint s2) {
		int product;
		if (s1 != 0 && s2 > UInt32.MaxValue / s1) {
			product = -1;
		} else {
			product = (int)(s1 * s2);
		}
		return (uint)product;
	}

	/// <summary>
	/// Returns a new string with 'U' in front of s. Two extra bytes hold the prefix and the
	/// terminator, so "abc" becomes 5 bytes. cwn's rehash skips this first byte when it hashes.
	/// </summary>
	internal static unsafe sbyte* cwh(
		sbyte* s) {
		uint size_of_s;
		int allocation_size;

		size_of_s = strlen(s) + 2u;
		if (size_of_s > uint.MaxValue) {
			allocation_size = -1/* UINT_MAX */;
		} else {
			allocation_size = (int)size_of_s;
		}
		sbyte* copy_of_s = (sbyte*)hhh15446((uint)allocation_size);
		if (!(copy_of_s != null)) {
			return null/*NULL*/;
		}
		*(sbyte*)((nint)copy_of_s + 0) = 85/*'U'*/;
		strcpy((sbyte*)((nint)copy_of_s + 1), s);
		return copy_of_s;
	}

	/// <summary>
	/// Allocates a 40-byte data set with every word zero except the index slot at 36, which starts
	/// at -1.
	/// </summary>
	internal static unsafe hhh17566* hhh9121() {
		hhh17566* data_set;
		data_set = (hhh17566*)hhh15446(40);
		if (!(data_set != null)) {
			return 0;
		}
		*(int*)((nint)data_set + 12) = 0;
		*(int*)((nint)data_set + 8) = 0;
		*(int*)((nint)data_set + 4) = 0;
		*(int*)((nint)data_set + 0) = 0;
		*(int*)((nint)data_set + 16) = 0;
		*(int*)((nint)data_set + 20) = 0;
		*(int*)((nint)data_set + 24) = 0;
		*(int*)((nint)data_set + 32) = 0;
		*(int*)((nint)data_set + 28) = 0;
		*(int*)((nint)data_set + 36) = -1;
		return data_set;
	}

	/// <summary>
	/// Frees the string of each of the first (data_set+28) 12-byte entries, then the entry array at
	/// offset 24. Bucket heads live inside that same array, so they need no separate release.
	/// </summary>
	internal static unsafe void cwi(
		hhh17566* data_set) {
		uint list_length;
		ds_element* element;
		uint elements;

		elements = (uint)(*(int*)((nint)data_set + 24));
		if (elements != 0) {
			element = elements;
			list_length = (uint)(*(int*)((nint)data_set + 28));
			if (list_length > 0) {
				do {
					free(*(int*)element);
					list_length = list_length - 1u;
					element = (ds_element*)((nint)element + 12);
				} while (list_length > 0);
			}
			free(*(int*)((nint)data_set + 24));
		}
	}

	/// <summary>
	/// Polynomial string hash modulo hash_size. Example: "ab" with size 7 gives 97 % 7 = 6, then
	/// (98 + 12) % 7 = 5.
	/// </summary>
	internal static unsafe uint cwj(
		sbyte* data,
		uint hash_size) {
		uint loc_hash_value;
		sbyte loc_c;

		loc_hash_value = 0;
		loc_c = *data;
		if (loc_c != 0) {
			do {
				loc_hash_value = (uint)(((byte)loc_c + (loc_hash_value * 2u)) % hash_size);
				data = (sbyte*)((nint)data + 1);
				loc_c = *data;
			} while (loc_c != 0);
		}
		return loc_hash_value;
	}

	/// <summary>
	/// Odd trial-division primality test. Even numbers pass only when they equal 2. Example: 9 has
	/// a square root of 3, and 9 % 3 == 0, so it returns 0.
	/// </summary>
	internal static int cwm(
		uint n) {
		uint max;
		uint i;

		if ((n & 1) == 0) {
			return n == 2u ? 1 : 0;
		}
		max = (uint)Math.Sqrt(n);
		i = 3u;
		if (3u <= max) {
			do {
				if (n % i == 0u) {
					return 0;
				}
				i = i + 2u;
			} while (i <= max);
		}
		return 1;
	}

	/// <summary>
	/// Interns data in the data set and returns the stored 'U'-prefixed copy. The array at 24 has
	/// one 12-byte slot per bucket: entry i sits in slot i (offset 0 holds the string, 8 the chain
	/// link), and offset 4 of slot j heads bucket j's chain.
	/// </summary>
	internal static unsafe sbyte* cwn(
		hhh17566* data_set,
		sbyte* data) {
		uint size_of_doubled_hash_table;
		ds_element* element;
		ds_element* loc_element1;
		uint element_count1;
		uint element_count2;
		sbyte* result;
		uint loc_hash_value;
		ds_element* loc_element2;
		uint doubled_hash_table_size;
		uint current_hash_size;
		ds_element* loc_element3;
		uint hash_value = 0;
		uint number_of_elements;
		int elements;
		ds_element* new_element;
		uint initial_size;

		// An existing match found by cwk is returned as is, so each distinct string is stored
		// once.
		if (*(int*)((nint)data_set + 28) != 0) {
			hash_value = cwj(data, (uint)(*(int*)((nint)data_set + 32)));
			result = cwk(data_set, data, hash_value);
			if (result != null) {
				return result;
			}
		}
		current_hash_size = (uint)(*(int*)((nint)data_set + 32));
		// Entries fill the slots in order, so when the count reaches the bucket count the array is
		// full. Growth goes to 2*size+1, raised until cwm accepts it. With no buckets, growth
		// starts from 7919.
		if (*(int*)((nint)data_set + 28) == (int)current_hash_size) {
			if (current_hash_size > 0) {
				initial_size = current_hash_size * 2u + 1u;
			} else {
				initial_size = 7919;
			}
			size_of_doubled_hash_table = initial_size;
			if (cwm(initial_size) == 0) {
				do {
					size_of_doubled_hash_table++;
				} while (cwm(size_of_doubled_hash_table) == 0);
			}
			if (size_of_doubled_hash_table > 357913941/*UINT_MAX/sizeof(ds_element)*/) {
				doubled_hash_table_size = UInt32.MaxValue;
			} else {
				doubled_hash_table_size = size_of_doubled_hash_table * 12u;
			}
			loc_element1 = (ds_element*)hhh10158(*(int*)((nint)data_set + 24), doubled_hash_table_size);
			if (!(loc_element1 != null)) {
				return null/* NULL */;
			}
			*(int*)((nint)data_set + 24) = loc_element1;
			*(int*)((nint)data_set + 32) = (int)size_of_doubled_hash_table;
			// Every bucket head is cleared before rehashing, because the old heads belong to the
			// old modulus.
			if (0u < size_of_doubled_hash_table) {
				loc_element2 = (ds_element*)((nint)loc_element1 + 4);
				for (
					element_count1 = size_of_doubled_hash_table;
					element_count1 > 0;
					element_count1--) {
					*(int*)loc_element2 = 0/*NULL*/;
					loc_element2 = (ds_element*)((nint)loc_element2 + 12);
				}
			}
			// Each existing entry is chained into its new bucket. The hash skips the string's 'U'
			// prefix, so it matches the value computed from the raw input.
			loc_element3 = loc_element1;
			element_count2 = (uint)(*(int*)((nint)data_set + 28));
			if (element_count2 > 0) {
				do {
					loc_hash_value = cwj(
						(sbyte*)(*(int*)loc_element3 + 1), size_of_doubled_hash_table);
					loc_element2 = (ds_element*)((nint)loc_element1 +
					(int)(loc_hash_value * 12u) + 4);
					*(int*)((nint)loc_element3 + 8) = *(int*)loc_element2;
					*(int*)loc_element2 = loc_element3;
					element_count2--;
					loc_element3 = (ds_element*)((nint)loc_element3 + 12);
				} while (element_count2 > 0);
			}
			hash_value = cwj(data, (uint)(*(int*)((nint)data_set + 32)));
		}
		// The new entry goes into slot count and is pushed onto the head of its bucket's chain.
		result = cwh(data);
		if (!(result != null)) {
			return null/* NULL */;
		}
		number_of_elements = (uint)(*(int*)((nint)data_set + 28));
		elements = *(int*)((nint)data_set + 24);
		new_element = (int)(number_of_elements * 12u) + elements;
		*(int*)((nint)data_set + 28) = (int)number_of_elements + 1;
		element = (int)(hash_value * 12u) + elements;
		*(int*)new_element = (int)result;
		*(int*)((nint)new_element + 8) = *(int*)((nint)element + 4);
		*(int*)((nint)element + 4) = new_element;
		return result;
	}

	/// <summary>
	/// Only the row array itself is released; the strings it points to are left untouched.
	/// </summary>
	internal static unsafe void cwo(
		sbyte** row,
		uint SIZE) {
		if (row != null) {
			free(row);
		}
	}

	/// <summary>
	/// hhh10975 is called only after the data set passes the null check, and a null data set
	/// returns InvalidArgument directly.
	/// </summary>
	internal static unsafe hhh14831 hhh7374(
		hhh17566* data_set) {
		hhh14831 err;
		bool valid;
		if (data_set != null) {
			valid = true;
		} else {
			valid = false;
		}
		err = hhh5845(valid ? hhh14831.OK : hhh14831.InvalidArgument);
		if ((int)err != 0) {
			return hhh14831.InvalidArgument;
		}
		hhh10975(data_set);
		return hhh14831.OK;
	}

	/// <summary>
	/// The column count is stored at offset 0. A null data set sets InvalidArgument and returns -1.
	/// </summary>
	internal static unsafe int hhh8964(
		hhh17566* data_set) {
		int number_of_columns;
		bool valid;
		if (data_set != null) {
			valid = true;
		} else {
			valid = false;
		}
		hhh14831 status = hhh5845(valid ? hhh14831.OK : hhh14831.InvalidArgument);
		if (status != 0) {
			number_of_columns = -1;
		} else {
			number_of_columns = *(int*)data_set;
		}
		return number_of_columns;
	}

	/// <summary>
	/// Reads the row count at offset 8, with the same -1 result for a null data set.
	/// </summary>
	internal static unsafe int hhh12926(
		hhh17566* data_set) {
		int number_of_rows;
		bool valid;
		if (data_set != null) {
			valid = true;
		} else {
			valid = false;
		}
		hhh14831 status = hhh5845(valid ? hhh14831.OK : hhh14831.InvalidArgument);
		if (status != 0) {
			number_of_rows = -1;
		} else {
			number_of_rows = *(int*)((nint)data_set + 8);
		}
		return number_of_rows;
	}

	/// <summary>
	/// When hhh10988 fails, hhh13729 is called for the column before the error is returned through
	/// hhh5845.
	/// </summary>
	internal static unsafe hhh14831 cwq(
		hhh17566* data_set,
		uint row,
		uint column,
		sbyte* data) {
		hhh14831 err;

		err = hhh10988(data_set, row, column, data);
		if ((int)err != 0) {
			hhh13729(data_set, column);
			return hhh5845(err);
		}
		return hhh14831.OK;
	}

	/// <summary>
	/// Accepts "inf" in any letter case, optionally followed by "inity". It returns a pointer just
	/// past the matched text, or null when "inf" is absent. Example: "Infinity5" points at "5", and
	/// "infin" points at "in".
	/// </summary>
	internal static unsafe sbyte* cwr(
		sbyte* data) {
		sbyte* result;
		sbyte c;

		c = *(sbyte*)((nint)data + 0);
		if (c != 73/* I */ && c != 105) {
			return null/* NULL */;
		}
		c = *(sbyte*)((nint)data + 1);
		if (c != 78/* N */ && c != 110) {
			return null/* NULL */;
		}
		c = *(sbyte*)((nint)data + 2);
		if (c != 70/* F */ && c != 102) {
			return null/* NULL */;
		}
		result = (sbyte*)((nint)data + 3);
		c = *result;
		if (c == 73/* I */ || c == 105) {
			c = *(sbyte*)((nint)data + 4);
			if (c == 78/* N */ || c == 110) {
				c = *(sbyte*)((nint)data + 5);
				if (c == 73/* I */ || c == 105) {
					c = *(sbyte*)((nint)data + 6);
					if (c == 84/* T */ || c == 116) {
						c = *(sbyte*)((nint)data + 7);
						if (c == 89/* Y */ || c == 121) {
							result = (sbyte*)((nint)data + 8);
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Parses a double and writes the end position to rest. Infinity text after an optional sign
	/// maps to double.MaxValue, or to double.MinValue when a '-' leads. strtod results at or beyond
	/// those bounds are clamped to them.
	/// </summary>
	internal static unsafe double cws(
		sbyte* data,
		sbyte** rest) {
		double loc_result;
		sbyte* loc_rest;
		sbyte sign;
		sbyte* unsigned_data;

		sign = *(sbyte*)((nint)data + 0);
		if (sign != 45 && sign != 43) {
			unsigned_data = data;
		} else {
			unsigned_data = (sbyte*)((nint)data + 1);
		}
		loc_rest = cwr(unsigned_data);
		*(int*)rest = (int)loc_rest;
		if (loc_rest != null) {
			return *data != 45 ? double.MaxValue : double.MinValue;
		}
		loc_result = strtod(data, rest);
		if (loc_result <= double.MinValue) {
			return double.MinValue;
		}
		if (loc_result >= double.MaxValue) {
			return double.MaxValue;
		}
		// A NaN result resets rest to the start of data, so the caller can see that nothing was
		// consumed.
		if (loc_result != loc_result/* isnan */) {
			*(int*)rest = (int)data;
		}
		return loc_result;
	}

	internal static unsafe hhh14831 cww(
		sbyte* data,
		double* result) {
		bool parsed;
		if (cwv(data, result) != 0) {
			parsed = true;
		} else {
			parsed = false;
		}
		hhh14831 status = hhh5845(parsed ? hhh14831.OK : hhh14831.NotCompatible);
		return status;
	}

	/// <summary>
	/// Uses cwt to fill a two-double interval. Kind 78 copies the first double into the second, and
	/// kind 73 keeps both as cwt wrote them. Any other kind returns 0.
	/// </summary>
	internal static unsafe int cwx(
		sbyte* data,
		double* interval) {
		sbyte kind;
		kind = cwt(data, interval);
		switch (kind) {
			case 78:
				*(double*)((nint)interval + 8) = *interval;
				break;
			case 73:
				break;
			default:
				return 0;
		}
		return 1;
	}

	internal static unsafe hhh14831 cwy(
		sbyte* data,
		double* result) {
		bool parsed;
		if (cwx(data, result) != 0) {
			parsed = true;
		} else {
			parsed = false;
		}
		hhh14831 status = hhh5845(parsed ? hhh14831.OK : hhh14831.NotCompatible);
		return status;
	}

	/// <summary>
	/// The column must be below the column count at offset 0. Otherwise InvalidArgument is set and
	/// -1 is returned.
	/// </summary>
	internal static unsafe int hhh10572(
		hhh17566* data_set,
		uint column) {
		bool valid;
		if (data_set != null && column < (uint)(*(int*)data_set)) {
			valid = true;
		} else {
			valid = false;
		}
		hhh14831 status = hhh5845(valid ? hhh14831.OK : hhh14831.InvalidArgument);
		if (status != 0) {
			return -1;
		}
		return cwz(data_set, column);
	}

	/// <summary>
	/// A qsort-style comparator for doubles. If either value is NaN, neither comparison holds, so 0
	/// is returned.
	/// </summary>
	internal static unsafe int cxb(
		void* a,
		void* b) {
		int result;
		double da;
		da = *(double*)a;
		double db = *(double*)b;
		if (da < db) {
			result = -1;
		} else {
			bool greater;
			if (da > db) {
				greater = true;
			} else {
				greater = false;
			}
			result = greater ? 1 : 0;
		}
		return result;
	}

	/// <summary>
	/// Scales n out of N onto levels with rounding and keeps the result between 1 and levels-1.
	/// Example with levels 4: n=5, N=10 gives 2.5, truncated to 2. n=10 gives 4, clamped to 3. n=0
	/// gives 0, raised to 1.
	/// </summary>
	internal static uint cxc(
		uint n,
		uint N,
		uint levels) {
		uint result = (uint)(((double)n * (double)levels) / N + 0.5);
		uint result_1;
		if (result == 0) {
			result_1 = 1;
		} else {
			uint clamped;
			if (result == levels) {
				clamped = result - 1;
			} else {
				clamped = result;
			}
			result_1 = clamped;
		}
		return result_1;
	}
}
