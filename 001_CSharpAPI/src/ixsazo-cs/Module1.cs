internal partial class Module1
{
	/// <summary>
	/// Calls drt on u, x, y and mode, then turns the int at offset 28 of v into 0 or 1. The flag is
	/// read after drt has run and before hhh9417 is called on the object whose address is the first
	/// word of u, so it shows the state drt left behind.
	/// </summary>
	internal unsafe static int dru(hhh8851* u, hhh8851* v, hhh8851* x, hhh8851* y, int mode)
	{
		drt(u, x, y, mode);
		int result;
		if (*(int*)((byte*)v + 28) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		hhh9417((hhh17010*)*(int*)u);
		return result;
	}

	internal unsafe static int drw(hhh8851* node)
	{
		// Only a node whose int at offset 8 is negative and whose int at offset 4 equals 5 goes
		// through drv and then drs. drv's result is taken before drs runs. Any other node returns
		// 0 and neither call is made.
		if (*(int*)((byte*)node + 8) < 0 && *(int*)((byte*)node + 4) == 5)
		{
			int result = drv(node);
			drs(node);
			return result;
		}
		return 0;
	}

	internal unsafe static int drz(hhh8851* node)
	{
		// Uses the same node test as drw but runs drx and then dry. A 0 here can mean the node
		// failed the test or that drx itself returned 0.
		if (*(int*)((byte*)node + 8) < 0 && *(int*)((byte*)node + 4) == 5)
		{
			int result = drx(node);
			dry(node);
			return result;
		}
		return 0;
	}

	internal unsafe static int hhh17648(hhh8851* u, hhh8851* v)
	{
		// Returns 0 when the mode-0 check of (u, v) reports a set flag. Otherwise it returns 1
		// when the mode-1 check is set in either direction. For example, mode 0 clear, mode 1 (u,
		// v) clear and mode 1 (v, u) set gives 1.
		if (dru(u, v, null, null, 0) != 0)
		{
			return 0;
		}
		int result;
		if (dru(u, v, null, null, 1) == 0 && dru(v, u, null, null, 1) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static hhh14831 hhh9972(hhh8851* u, hhh8851* v, hhh8851* w)
	{
		// The domain is found through the first word of u. No check runs unless the ints at 580,
		// 584 and 588 add up to something other than zero and the int at 592 is nonzero.
		hhh17010* domain = (hhh17010*)*(int*)u;
		if (*(int*)((byte*)domain + 580) + *(int*)((byte*)domain + 584) + *(int*)((byte*)domain + 588) != 0 && *(int*)((byte*)domain + 592) != 0)
		{
			bool uSpecial = *(int*)((byte*)u + 8) < 0 && *(int*)((byte*)u + 4) == 5;
			bool conflict;
			// The mode-0 check is tried only when neither u nor v passes the offset 8/offset 4
			// test used by drw. Otherwise the checks go straight to mode 1, first in the (u, v)
			// direction and then in the (v, u) direction.
			if (!uSpecial && !(*(int*)((byte*)v + 8) < 0 && *(int*)((byte*)v + 4) == 5) && dru(u, v, w, v, 0) != 0)
			{
				conflict = *(int*)((byte*)u + 8) < 0 || *(int*)((byte*)v + 4) == 5;
			}
			else if (dru(u, v, w, v, 1) != 0)
			{
				conflict = *(int*)((byte*)u + 8) >= 0 && *(int*)((byte*)v + 4) == 5;
			}
			else
			{
				conflict = dru(v, u, w, v, 1) != 0;
			}
			// A conflict is reported through hhh5845 with status 8 and returned before the drz/drw
			// step runs.
			if (conflict)
			{
				return hhh5845((hhh14831)8);
			}
			if ((uint)(*(int*)((byte*)domain + 584) + *(int*)((byte*)domain + 588)) > 0U)
			{
				if (*(int*)((byte*)u + 8) < 0 || *(int*)((byte*)v + 4) == 5)
				{
					// Status 9 is reported when both drz(u) and drw(v) return 0. These calls
					// happen only when offsets 584 and 588 add to a nonzero count and u or v
					// matches the condition on the line above.
					if (drz(u) == 0 && drw(v) == 0)
					{
						return hhh5845((hhh14831)9);
					}
				}
			}
			return 0;
		}
		return 0;
	}

	internal unsafe static hhh14831 hhh16958(hhh8851* u, hhh8851* v)
	{
		// Same check as hhh9972 with no w, so every dru call it makes gets null for x.
		return hhh9972(u, v, null);
	}

	internal static void dsa()
	{
		// Sets bno to positive infinity. dsb copies whatever bno holds into bnq, so calling dsa
		// and then dsb leaves both infinite. Each pair of one-line methods below follows the same
		// reset-then-copy pattern on its own fields.
		bno = double.PositiveInfinity;
	}

	internal static void dsb()
	{
		bnq = bno;
	}

	internal static void dsc()
	{
		bns = double.PositiveInfinity;
	}

	internal static void dsd()
	{
		bnu = bns;
	}

	internal static void dse()
	{
		bnw = double.PositiveInfinity;
	}

	internal static void dsf()
	{
		bny = bnw;
	}

	internal unsafe static _iobuf* hhh15479(sbyte* file_name, sbyte* mode)
	{
		// A null stream is reported as status 2 and success as status 0. hhh5845's return is
		// ignored and the stream is returned either way, so the caller must test it for null.
		_iobuf* result = fopen(file_name, mode);
		int status;
		if (result == null)
		{
			status = 2;
		}
		else
		{
			status = 0;
		}
		hhh5845((hhh14831)status);
		return result;
	}

	internal static void dsg()
	{
		boa = double.PositiveInfinity;
	}

	internal static void dsh()
	{
		boc = boa;
	}

	internal unsafe static hhh14831 hhh8648(hhh17010* domain, uint size)
	{
		hhh14831 status;
		// The size is stored only when the domain is non-null and the size is positive. Otherwise
		// status 1 goes to hhh5845, and if that returns nonzero the call returns 1 and offset 612
		// is left unchanged.
		if (domain != null && size > 0U)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return (hhh14831)1;
		}
		*(int*)((byte*)domain + 612) = (int)size;
		return 0;
	}

	/// <summary>
	/// Returns -1 for a null domain. Otherwise it returns the int at offset 612, which hhh8648
	/// sets.
	/// </summary>
	internal unsafe static int hhh12755(hhh17010* domain)
	{
		hhh14831 status;
		if (domain != null)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return -1;
		}
		return *(int*)((byte*)domain + 612);
	}

	/// <summary>
	/// Same validate-then-store pattern as hhh8648, but for the level at offset 616. A zero level
	/// is rejected with status 1.
	/// </summary>
	internal unsafe static hhh14831 hhh8736(hhh17010* domain, uint level)
	{
		hhh14831 status;
		if (domain != null && level > 0U)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return (hhh14831)1;
		}
		*(int*)((byte*)domain + 616) = (int)level;
		return 0;
	}

	/// <summary>
	/// Returns -1 for a null domain, otherwise the value at offset 616 written by hhh8736.
	/// </summary>
	internal unsafe static int hhh9582(hhh17010* domain)
	{
		hhh14831 status;
		if (domain != null)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return -1;
		}
		return *(int*)((byte*)domain + 616);
	}

	/// <summary>
	/// Same pattern again, storing the level at offset 776. It is read back by hhh8769, which also
	/// returns -1 for a null domain.
	/// </summary>
	internal unsafe static hhh14831 hhh11736(hhh17010* domain, uint level)
	{
		hhh14831 status;
		if (domain != null && level > 0U)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return (hhh14831)1;
		}
		*(int*)((byte*)domain + 776) = (int)level;
		return 0;
	}

	internal unsafe static int hhh8769(hhh17010* domain)
	{
		hhh14831 status;
		if (domain != null)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return -1;
		}
		return *(int*)((byte*)domain + 776);
	}

	internal static void dsi()
	{
		bvn = double.PositiveInfinity;
	}

	internal static void dsj()
	{
		bvp = bvn;
	}

	internal static uint dsk(uint s1, uint s2)
	{
		uint product;
		// Multiplication that clamps to uint.MaxValue instead of wrapping. For example, 65536 ×
		// 65536 clamps because 65536 > uint.MaxValue / 65536 = 65535. When s1 is 0 the division is
		// skipped and the product is 0.
		if (s1 != 0U && s2 > uint.MaxValue / s1)
		{
			product = uint.MaxValue;
		}
		else
		{
			product = s1 * s2;
		}
		return product;
	}

	internal unsafe static void dsm(hhh7138* P, sbyte* message)
	{
		// Passes the message to dsl and then increments the counter at offset 32, which dso sets
		// to 0.
		dsl(P, message);
		int* count = (int*)((byte*)P + 32);
		*count = *count + 1;
	}

	/// <summary>
	/// Sets up the structure P points to. The file goes in offset 16, the string pointer in both 20
	/// and 24, and the handler and its data in 36 and 40. Offset 28 starts at 1 and offsets 32 and
	/// 44 start at 0. Offset 48 holds dsp, and offset 60 points into P itself at offset 52.
	/// Pointers are stored as 32-bit ints.
	/// </summary>
	internal unsafe static hhh14831 dso(hhh7138* P, _iobuf* file, sbyte* @string, delegate*<uint, sbyte*, void*, void> error_handler, void* data)
	{
		*(int*)((byte*)P + 16) = (int)file;
		*(int*)((byte*)P + 24) = (int)@string;
		*(int*)((byte*)P + 20) = (int)@string;
		*(int*)((byte*)P + 36) = (int)(void*)error_handler;
		*(int*)((byte*)P + 40) = (int)data;
		*(int*)((byte*)P + 28) = 1;
		*(int*)((byte*)P + 32) = 0;
		*(int*)((byte*)P + 44) = 0;
		*(int*)((byte*)P + 48) = (int)(void*)(delegate*<hhh7138*, int>)&dsp;
		*(int*)((byte*)P + 60) = (int)((byte*)P + 52);
		*(int*)((byte*)P + 4) = 64;
		// A 64-byte buffer is allocated to match the capacity of 64 already stored at offset 4. If
		// allocation fails, the null is still stored at offset 0 and the error from hhh14815 is
		// returned.
		void* buffer = hhh15446(64U);
		*(int*)P = (int)buffer;
		if (buffer == null)
		{
			return hhh14815();
		}
		return 0;
	}

	/// <summary>
	/// Gives the value of one hexadecimal digit in either case, for example 'b' → 11 and '7' → 7.
	/// Any other character, such as 'G', gives -1.
	/// </summary>
	internal static int dsu(int c)
	{
		if (c >= '0' && c <= '9')
		{
			return c - '0';
		}
		if (c >= 'A' && c <= 'F')
		{
			return c - 'A' + 10;
		}
		if (c >= 'a' && c <= 'f')
		{
			return c - 'a' + 10;
		}
		return -1;
	}

	internal unsafe static hhh6896* dsy(hhh6896* list)
	{
		hhh6896* reversed = null;
		if (list != null)
		{
			hhh6896* next;
			do
			{
				// Reverses the list in place through the link at offset 8. A→B→C comes back as
				// C→B→A with C returned as the new head, and a null list returns null.
				next = (hhh6896*)*(int*)((byte*)list + 8);
				*(int*)((byte*)list + 8) = (int)reversed;
				reversed = list;
				list = next;
			}
			while (next != null);
		}
		return reversed;
	}

	internal unsafe static void dtf(sbyte** labels, uint n)
	{
		if (labels != null)
		{
			uint index = 0U;
			if (0U < n)
			{
				do
				{
					// Frees each of the n entries, stepping 4 bytes at a time, and then frees the
					// array. A null array is skipped entirely.
					free((void*)*(int*)((byte*)labels + 4U * index));
					index += 1U;
				}
				while (index < n);
			}
			free((void*)labels);
		}
	}

	internal unsafe static hhh8851* dtu(sbyte* name, hhh7138* P)
	{
		hhh17010* domain = (hhh17010*)*(int*)((byte*)P + 44);
		// If a node with this name already exists in the domain stored at P+44, it is returned as
		// is. Only a missing name leads to a new 12-byte record and a node created as kind 7.
		hhh8851* node = hhh15019(domain, name);
		if (node != null)
		{
			return node;
		}
		hhh5963* info = (hhh5963*)hhh15446(12U);
		if (info == null)
		{
			return null;
		}
		*(int*)info = *(int*)((byte*)P + 28);
		*(int*)((byte*)info + 4) = 0;
		*(int*)((byte*)info + 8) = 0;
		node = hhh6927(domain, (hhh13137)7, (hhh10629)0);
		if (node == null)
		{
			free((void*)info);
			return null;
		}
		if ((int)hhh9715(node, name) != 0)
		{
			// The error is captured before hhh15125 and free run, so the cleanup cannot replace
			// it. It is then reported again through hhh5845.
			hhh14831 error = hhh14815();
			hhh15125(node);
			free((void*)info);
			hhh5845(error);
			return null;
		}
		*(int*)((byte*)node + 244) = (int)info;
		*(int*)((byte*)node + 256) = 0;
		return node;
	}

	internal unsafe static hhh17010* dtw(_iobuf* file, sbyte* fileName, delegate*<uint, sbyte*, void*, void> error_handler, void* data, hhh11922* license)
	{
		// hhh15839 gives a value that is passed to hhh13065 after dtx returns, whether or not dtx
		// succeeded. A null from hhh15839 ends the call before dtx runs.
		sbyte* saved = hhh15839();
		if (saved == null)
		{
			return null;
		}
		hhh17010* result = dtx(file, fileName, error_handler, data, license);
		hhh13065(saved);
		return result;
	}

	internal unsafe static hhh17010* hhh15260(sbyte* fileName, delegate*<uint, sbyte*, void*, void> error_handler, void* data)
	{
		// Same as hhh11963 with a null license.
		return hhh11963(fileName, error_handler, data, null);
	}

	internal unsafe static hhh17010* hhh11963(sbyte* fileName, delegate*<uint, sbyte*, void*, void> error_handler, void* data, hhh11922* license)
	{
		hhh14831 status;
		if (fileName != null)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return null;
		}
		// A negative result from hhh13949 ends the call. Kind 0 is passed on as flag 1 and any
		// positive kind as flag 0.
		int kind = hhh13949(fileName);
		if (kind < 0)
		{
			return null;
		}
		return hhh7076((kind == 0) ? 1 : 0, fileName, error_handler, data, license);
	}

	internal unsafe static hhh14831 dtz(hhh8851* node, int case_index, uint state)
	{
		hhh14831 result;
		// A negative case index selects hhh17709. Otherwise the index is passed to hhh7009 as an
		// unsigned value.
		if (case_index < 0)
		{
			result = hhh17709(node, state);
		}
		else
		{
			result = hhh7009(node, (uint)case_index, state);
		}
		return result;
	}

	internal unsafe static hhh17566* hhh10256(sbyte* source, int delimiter, delegate*<uint, sbyte*, void*, void> error_handler, void* data)
	{
		hhh14831 status;
		if (source != null)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return null;
		}
		// The first argument is 1 when the source text contains no newline byte (10) and 0 when it
		// contains one.
		return hhh11361((strchr(source, 10) == null) ? 1 : 0, source, delimiter, error_handler, data);
	}

	internal unsafe static hhh17566* duh(_iobuf* file, sbyte* source, int delimiter, delegate*<uint, sbyte*, void*, void> error_handler, void* data)
	{
		sbyte* saved = hhh15839();
		if (saved == null)
		{
			return null;
		}
		// Wraps dui in the same hhh15839/hhh13065 pairing as dtw.
		hhh17566* result = dui(file, source, delimiter, error_handler, data);
		hhh13065(saved);
		return result;
	}

	internal unsafe static hhh13404* hhh11428(hhh17010* domain, sbyte* expr, delegate*<uint, sbyte*, void*, void> error_handler, void* data)
	{
		hhh14831 status;
		// Both domain and expression must be non-null before the hhh15839/hhh13065 pairing is set
		// up around duu.
		if (domain != null && expr != null)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return null;
		}
		sbyte* saved = hhh15839();
		if (saved == null)
		{
			return null;
		}
		hhh13404* result = duu(domain, expr, error_handler, data);
		hhh13065(saved);
		return result;
	}

	internal unsafe static hhh14831 hhh12819(sbyte* fileName, hhh12628* cc, delegate*<sbyte*, hhh12628*, void*, void> get_class, delegate*<uint, sbyte*, void*, void> error_handler, void* data)
	{
		hhh14831 status;
		if (fileName != null && cc != null)
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return (hhh14831)1;
		}
		// Chooses a kind the same way as hhh11963, but returns a status code instead of null. A
		// negative kind returns the error from hhh14815.
		int kind = hhh13949(fileName);
		if (kind < 0)
		{
			return hhh14815();
		}
		return hhh15176((kind == 0) ? 1 : 0, fileName, cc, get_class, error_handler, data);
	}

	internal unsafe static void dux(hhh14918* list)
	{
		if (list != null)
		{
			uint index = 0U;
			// The list is a run of 8-byte entries that ends at the first entry whose first word is
			// zero. Each entry's first word is freed, and then the list itself is freed.
			uint entry = (uint)*(int*)list;
			if (entry != 0U)
			{
				do
				{
					free((void*)entry);
					index += 1U;
					entry = (uint)*(int*)((byte*)list + 8U * index);
				}
				while (entry != 0U);
			}
			free((void*)list);
		}
	}

	internal unsafe static void duy(hhh14608* lists)
	{
		if (lists != null)
		{
			// Frees both lists, at offsets 0 and 4, and then the holder.
			dux((hhh14918*)*(int*)lists);
			dux((hhh14918*)*(int*)((byte*)lists + 4));
			free((void*)lists);
		}
	}

	internal unsafe static void duz(hhh17010* domain)
	{
		// Each pointer is zeroed after it is freed, so a second call finds nulls instead of freed
		// memory. The node loop follows the chain from domain offset 564 through node offset 336.
		duy((hhh14608*)*(int*)((byte*)domain + 1776));
		*(int*)((byte*)domain + 1776) = 0;
		for (hhh8851* node = (hhh8851*)*(int*)((byte*)domain + 564); node != null; node = (hhh8851*)*(int*)((byte*)node + 336))
		{
			duy((hhh14608*)*(int*)((byte*)node + 244));
			*(int*)((byte*)node + 244) = 0;
		}
	}

	internal static void dvh()
	{
		bvv = double.PositiveInfinity;
	}

	internal static void dvi()
	{
		bvx = bvv;
	}

	internal static void dvk()
	{
		bvz = double.PositiveInfinity;
	}

	internal static void dvl()
	{
		bwb = bvz;
	}

	internal unsafe static double dvn(double* p, uint k)
	{
		// Precondition: k is at least 1 and p points to k doubles, because the first element is
		// read without a check. For example, {2, 7, 3} with k = 3 gives 7. A NaN after the first
		// element never wins the comparison.
		double max = *p;
		k -= 1U;
		p++;
		while (k > 0U)
		{
			if (max < *p)
			{
				max = *p;
			}
			k -= 1U;
			p++;
		}
		return max;
	}

	internal unsafe static hhh14831 hhh10331(hhh14368* self, hhh14368* parent, hhh16573* destination, hhh16835 equilibrium, hhh16137 evidence_mode)
	{
		if (*(int*)((byte*)self + 24) != 0)
		{
			hhh16573* parentLink = null;
			// Visits every neighbor except the parent first, depth first, and records the link
			// that leads back to the parent. A nonzero int at offset 24 of self is needed for any
			// of this work.
			for (neighbor_structure* link = (neighbor_structure*)*(int*)((byte*)self + 12); link != null; link = (neighbor_structure*)*(int*)((byte*)link + 8))
			{
				hhh14368* neighbor = (hhh14368*)*(int*)link;
				if (neighbor == parent)
				{
					parentLink = (hhh16573*)*(int*)((byte*)link + 4);
				}
				else if ((int)hhh10331(neighbor, self, (hhh16573*)*(int*)((byte*)link + 4), equilibrium, evidence_mode) != 0)
				{
					return hhh14815();
				}
			}
			// The step toward the parent runs only after all of a node's subtrees have finished,
			// so each node sends its result up after its children are done. The root, with a null
			// parent, skips this step, and the first failure stops the whole walk.
			if (parent != null && (int)hhh11308(self, parent, parentLink, destination, equilibrium, evidence_mode, 1, 1) != 0)
			{
				return hhh14815();
			}
		}
		return hhh5845(0);
	}

	internal unsafe static hhh14831 hhh6662(hhh17010* domain, hhh16835 equilibrium, hhh16137 evidence_mode)
	{
		hhh14831 status;
		// Accepts equilibrium 11 or 12 and evidence mode 20 or 21. Any other value is rejected
		// with status 1.
		if (domain != null
			&& (equilibrium == (hhh16835)11 || equilibrium == (hhh16835)12)
			&& (evidence_mode == (hhh16137)20 || evidence_mode == (hhh16137)21))
		{
			status = 0;
		}
		else
		{
			status = (hhh14831)1;
		}
		if ((int)hhh5845(status) != 0)
		{
			return (hhh14831)1;
		}
		// When offset 1732 is nonzero, only the combination (11, 20) is allowed, and it is handed
		// to hhh8868.
		if (*(int*)((byte*)domain + 1732) != 0)
		{
			if (equilibrium == (hhh16835)11 && evidence_mode == (hhh16137)20)
			{
				return hhh8868(domain);
			}
			return hhh5845((hhh14831)1);
		}
		if (*(int*)((byte*)domain + 656) == 0 && (int)hhh5845((hhh14831)17) != 0)
		{
			return (hhh14831)17;
		}
		// Any combination other than (11, 20) needs the counts at 580 and 572 to be at least the
		// count at 568. Mode 21 is rejected with status 28 when offset 720 is set. Equilibrium 12
		// is rejected if any tree has offset 140 set.
		if (equilibrium != (hhh16835)11 || evidence_mode != (hhh16137)20)
		{
			uint required = (uint)*(int*)((byte*)domain + 568);
			if ((uint)*(int*)((byte*)domain + 580) < required || (uint)*(int*)((byte*)domain + 572) < required)
			{
				return hhh5845((hhh14831)1);
			}
			if (evidence_mode == (hhh16137)21 && *(int*)((byte*)domain + 720) != 0 && (int)hhh5845((hhh14831)28) != 0)
			{
				return (hhh14831)28;
			}
			if (equilibrium == (hhh16835)12)
			{
				for (hhh9369* tree = (hhh9369*)*(int*)((byte*)domain + 20); tree != null; tree = (hhh9369*)*(int*)((byte*)tree + 8))
				{
					if (*(int*)((byte*)tree + 140) != 0)
					{
						return hhh5845((hhh14831)1);
					}
				}
			}
		}
		if (hhh16382(domain) != 0 && hhh6742(domain) != 0)
		{
			if ((uint)*(int*)((byte*)domain + 4) > 1U && (uint)*(int*)((byte*)domain + 592) > 0U && (int)hhh14521(domain) != 0)
			{
				return hhh14815();
			}
			for (hhh9369* tree = (hhh9369*)*(int*)((byte*)domain + 20); tree != null; tree = (hhh9369*)*(int*)((byte*)tree + 8))
			{
				// A tree whose offset 100 is nonzero skips dvw. Offset 100 is cleared on every
				// tree on both the failure and the success path, so the skip lasts for only one
				// call.
				if (*(int*)((byte*)tree + 100) == 0 && (int)dvw(tree, equilibrium, evidence_mode) != 0)
				{
					// The error is taken before the flags are reset and hhh14361 runs, and it is
					// then reported again.
					hhh14831 error = hhh14815();
					for (hhh9369* other = (hhh9369*)*(int*)((byte*)domain + 20); other != null; other = (hhh9369*)*(int*)((byte*)other + 8))
					{
						*(int*)((byte*)other + 100) = 0;
					}
					hhh14361(domain);
					return hhh5845(error);
				}
			}
			for (hhh9369* tree = (hhh9369*)*(int*)((byte*)domain + 20); tree != null; tree = (hhh9369*)*(int*)((byte*)tree + 8))
			{
				*(int*)((byte*)tree + 100) = 0;
			}
			return 0;
		}
		// Status 30 is returned when hhh16382 or hhh6742 returns 0.
		return hhh5845((hhh14831)30);
	}

	internal unsafe static double* dvx(double* start, double* A, hhh11214* control_data, uint level)
	{
		// At level 0, zeroes the doubles from start up to A, leaves the double at A in place, and
		// returns A+1 as the next start. For example, at level 1 with count 3 and stride 2,
		// positions 0, 2 and 4 are kept, 1 and 3 are zeroed, and position 5 is returned.
		if (level == 0U)
		{
			for (double* entry = start; entry < A; entry++)
			{
				*entry = 0.0;
			}
			return A + 1;
		}
		uint count = (uint)*(int*)control_data;
		uint stride = (uint)*(int*)((byte*)control_data + 4);
		if (count > 0U)
		{
			uint childLevel = level - 1U;
			// Child descriptors begin 12 bytes into this one. Each child call starts at A, and A
			// then moves forward by stride doubles.
			hhh11214* child = (hhh11214*)((byte*)control_data + 12);
			int step = (int)stride * 8;
			do
			{
				start = dvx(start, A, child, childLevel);
				count -= 1U;
				A = (double*)((byte*)A + step);
			}
			while (count > 0U);
		}
		return start;
	}

	internal unsafe static double* dvy(double* start, double* A, hhh11214* control_data, uint level)
	{
		if (level == 0U)
		{
			for (double* entry = start; entry < A; entry++)
			{
				*entry = 0.0;
			}
			// Differs from dvx only here. The run kept at level 0 is as long as the int at the
			// start of the level-0 descriptor, so with that int set to 2 both A and A+1 are kept.
			return A + *(int*)control_data;
		}
		uint count = (uint)*(int*)control_data;
		uint stride = (uint)*(int*)((byte*)control_data + 4);
		if (count > 0U)
		{
			uint childLevel = level - 1U;
			hhh11214* child = (hhh11214*)((byte*)control_data + 12);
			int step = (int)stride * 8;
			do
			{
				start = dvy(start, A, child, childLevel);
				count -= 1U;
				A = (double*)((byte*)A + step);
			}
			while (count > 0U);
		}
		return start;
	}

	internal unsafe static void hhh11819(hhh12146* table, double value)
	{
		// Computes one reciprocal and multiplies each of the count doubles at offset 44 by it. A
		// value of 0 makes every entry infinite or NaN.
		double factor = 1.0 / value;
		double* entry = (double*)*(int*)((byte*)table + 44);
		uint count = (uint)*(int*)((byte*)table + 32);
		if (count > 0U)
		{
			do
			{
				*entry *= factor;
				count -= 1U;
				entry++;
			}
			while (count > 0U);
		}
	}

	internal unsafe static double hhh10915(hhh12146* table, hhh16835 equilibrium)
	{
		double sum = hhh13721(table, equilibrium, (hhh16137)20, 0);
		// The table is normalized only when the sum is at least the smallest positive normal
		// double. A sum below that but not negative reports status 27. Every case that does not
		// normalize returns -1.
		if (sum >= 2.2250738585072014E-308)
		{
			hhh11819(table, sum);
			return sum;
		}
		if (sum >= 0.0)
		{
			hhh5845((hhh14831)27);
		}
		return -1.0;
	}

	internal static void dwb()
	{
		bwd = double.PositiveInfinity;
	}

	internal static void dwc()
	{
		bwf = bwd;
	}

	internal static void dwd()
	{
		bwi = double.PositiveInfinity;
	}

	internal static void dwe()
	{
		bwk = bwi;
	}

	internal unsafe static int dwf(hhh14957** L1, hhh14957** L2)
	{
		// Both lists are zero-terminated and sorted by ascending value, and the search stops early
		// when member < candidate. Returns 1 when every entry of L1 appears in L2. For example,
		// {3, 7} against {2, 3, 5, 7} skips 2, matches 3, skips 5 and matches 7, giving 1.
		uint* subset = (uint*)L1;
		uint* superset = (uint*)L2;
		uint member = *subset;
		while (member != 0U)
		{
			uint candidate = *superset;
			while (candidate != member)
			{
				if (candidate == 0U || member < candidate)
				{
					return 0;
				}
				superset++;
				candidate = *superset;
			}
			subset++;
			superset++;
			member = *subset;
		}
		return 1;
	}

	internal unsafe static int dwg(hhh14957* u, hhh14957* w)
	{
		// Scans the clique list at offset 8 of whichever of u and w has the smaller first int,
		// with ties going to u. Returns 0 as soon as the other one is found in any clique and 1 if
		// it is in none.
		if (*(int*)u <= *(int*)w)
		{
			for (uint* clique = (uint*)*(int*)((byte*)u + 8); *clique != 0U; clique++)
			{
				for (uint* member = (uint*)*clique; *member != 0U; member++)
				{
					if (*member == (uint)w)
					{
						return 0;
					}
				}
			}
			return 1;
		}
		for (uint* clique = (uint*)*(int*)((byte*)w + 8); *clique != 0U; clique++)
		{
			for (uint* member = (uint*)*clique; *member != 0U; member++)
			{
				if (*member == (uint)u)
				{
					return 0;
				}
			}
		}
		return 1;
	}

	internal unsafe static hhh14957** dwj(hhh14957*** L, hhh14957* u, hhh14957* w)
	{
		int found = -1;
		uint index = 0U;
		uint* list = (uint*)L;
		uint clique = list[0];
		// Finds the single clique that holds both u and w. A second such clique makes the call
		// return null with nothing removed.
		while (clique != 0U)
		{
			bool hasU = false;
			for (uint* member = (uint*)clique; *member != 0U; member++)
			{
				if (*member == (uint)u)
				{
					hasU = true;
					break;
				}
			}
			if (hasU)
			{
				bool hasW = false;
				for (uint* member = (uint*)clique; *member != 0U; member++)
				{
					if (*member == (uint)w)
					{
						hasW = true;
						break;
					}
				}
				if (hasW)
				{
					if (found >= 0)
					{
						return null;
					}
					found = (int)index;
				}
			}
			index += 1U;
			clique = list[index];
		}
		// Closes the gap by moving every later entry down one slot, including the zero terminator,
		// and returns the clique that was taken out.
		int* slot = (int*)L + found;
		hhh14957** removed = (hhh14957**)*slot;
		int next = slot[1];
		*slot = next;
		if (next != 0)
		{
			int* cursor = slot;
			do
			{
				cursor++;
				next = cursor[1];
				*cursor = next;
			}
			while (next != 0);
		}
		return removed;
	}

	internal unsafe static int dwk(hhh14957** set, hhh14957*** cliques, uint count)
	{
		uint remaining = count;
		if (count > 0U)
		{
			// Checks the count cliques from last to first and returns 1 as soon as the set is
			// contained in one of them.
			int* entry = (int*)((byte*)cliques + 4U * count - 4);
			do
			{
				if (dwf(set, (hhh14957**)*entry) != 0)
				{
					return 1;
				}
				remaining -= 1U;
				entry--;
			}
			while (remaining > 0U);
		}
		return 0;
	}

	internal unsafe static int dwl(hhh14957** set, hhh14957*** cliques)
	{
		// Returns 0 when the set is contained in any clique of the zero-terminated array, and 1
		// when it is contained in none.
		int* entry = (int*)cliques;
		while (*entry != 0)
		{
			if (dwf(set, (hhh14957**)*entry) != 0)
			{
				return 0;
			}
			entry++;
		}
		return 1;
	}

	internal unsafe static hhh14831 dwm(hhh14957** clique, hhh14957*** cliques)
	{
		// Stores a copy in place of the terminator and writes a new zero after it, so the array
		// needs room for one more slot.
		hhh14957** copy = hhh16934(clique);
		if (copy == null)
		{
			return hhh14815();
		}
		int* entry = (int*)cliques;
		while (*entry != 0)
		{
			entry++;
		}
		entry[0] = (int)copy;
		entry[1] = 0;
		return 0;
	}

	internal unsafe static hhh14831 dwn(hhh14957** C, hhh14957* u, hhh14957* w, hhh14957*** new_cliques, hhh14957** work)
	{
		// Builds C without u in work, then C without w, and adds each one only if no clique in
		// new_cliques already contains it. For example, {u, w, x} adds {w, x} and {u, x}. Work can
		// be reused for the second set because dwm stores a copy.
		uint* source = (uint*)C;
		uint* target = (uint*)work;
		if (*source != 0U)
		{
			do
			{
				uint member = *source;
				if (member != (uint)u)
				{
					*target = member;
					target++;
				}
				source++;
			}
			while (*source != 0U);
		}
		*target = 0U;
		if (dwl(work, new_cliques) != 0 && (int)dwm(work, new_cliques) != 0)
		{
			return hhh14815();
		}
		source = (uint*)C;
		target = (uint*)work;
		if (*source != 0U)
		{
			do
			{
				uint member = *source;
				if (member != (uint)w)
				{
					*target = member;
					target++;
				}
				source++;
			}
			while (*source != 0U);
		}
		*target = 0U;
		if (dwl(work, new_cliques) != 0 && (int)dwm(work, new_cliques) != 0)
		{
			return hhh14815();
		}
		return hhh5845(0);
	}

	internal static void dwo()
	{
		bwm = double.PositiveInfinity;
	}

	internal static void dwp()
	{
		bwo = bwm;
	}
}
