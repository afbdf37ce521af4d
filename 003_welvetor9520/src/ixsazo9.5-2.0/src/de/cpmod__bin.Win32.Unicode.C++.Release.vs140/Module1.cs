internal partial class Module1
{
	/// <summary>
	/// Sets this bound to positive infinity, so any finite value compared against it is smaller
	/// until something lowers it.
	/// </summary>
	internal static void InitPrimaryBound()
	{
		PrimaryBound = double.PositiveInfinity;
	}

	/// <summary>
	/// Copies whatever PrimaryBound holds at the moment of the call; calling it after
	/// InitPrimaryBound makes the copy infinity too.
	/// </summary>
	internal static void InitPrimaryBoundCopy()
	{
		PrimaryBoundCopy = PrimaryBound;
	}

	/// <summary>
	/// Adds k floats starting at p, widening each one to double before adding. With k of zero the
	/// loop is skipped and the result is 0.0.
	/// </summary>
	internal unsafe static double SumFloats(float* p, uint k)
	{
		double sum = 0.0;
		if (k > 0U)
		{
			do
			{
				sum += (double)(*p);
				k -= 1U;
				p++;
			}
			while (k > 0U);
		}
		return sum;
	}

	/// <summary>
	/// Expects at least one element: the first float seeds the maximum before k is decremented. A
	/// NaN is kept only if it is the first element, because every later comparison against NaN is
	/// false.
	/// </summary>
	internal unsafe static float MaxFloat(float* p, uint k)
	{
		float max = *p;
		k -= 1U;
		p++;
		if (k > 0U)
		{
			do
			{
				if ((double)max < (double)(*p))
				{
					max = *p;
				}
				k -= 1U;
				p++;
			}
			while (k > 0U);
		}
		return max;
	}

	/// <summary>
	/// Unlike MaxFloat, the test *p != *p is true only for NaN, so any NaN replaces the maximum.
	/// After that, max &lt; *p is always false and only another NaN can replace it, so one NaN
	/// anywhere makes the result NaN.
	/// </summary>
	internal unsafe static double MaxDouble(double* p, uint k)
	{
		double max = *p;
		k -= 1U;
		p++;
		if (k > 0U)
		{
			do
			{
				if (max < *p || *p != *p)
				{
					max = *p;
				}
				k -= 1U;
				p++;
			}
			while (k > 0U);
		}
		return max;
	}

	/// <summary>
	/// A value inside the accepted range sets StatusCode.None. A negative factor returns the
	/// current status without setting a new one. A small non-negative factor gives Underflow.
	/// Larger values, and NaN (which fails every comparison), give Overflow.
	/// </summary>
	internal static StatusCode CheckScaleFactor(double factor)
	{
		if (factor >= 1.1754943508222875E-38 && factor < 3.4028234663852886E+38)
		{
			return SetStatus(StatusCode.None);
		}
		if (factor < 0.0)
		{
			return GetStatus();
		}
		if (factor < 1.1754943508222875E-38)
		{
			return SetStatus(StatusCode.Underflow);
		}
		return SetStatus(StatusCode.Overflow);
	}

	internal static void InitSecondaryBound()
	{
		SecondaryBound = double.PositiveInfinity;
	}

	internal static void InitSecondaryBoundCopy()
	{
		SecondaryBoundCopy = SecondaryBound;
	}

	/// <summary>
	/// The node must be non-null, have 7 in its field at offset 4 and 0 at offset 184, or the call
	/// fails with Usage and returns null. The table at offset 152 is built on the first successful
	/// call and returned unchanged on later calls.
	/// </summary>
	internal unsafe static NodeTable* GetExperienceTable(GraphNode* node)
	{
		StatusCode status;
		if (node != null && *(int*)((byte*)node + 4) == 7 && *(int*)((byte*)node + 184) == 0)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		if (*(NodeTable**)((byte*)node + 152) == null)
		{
			*(NodeTable**)((byte*)node + 152) = CreateAuxTable(node, FlagState.Experience);
		}
		return *(NodeTable**)((byte*)node + 152);
	}

	/// <summary>
	/// Returns -1 on a usage error, else 1 or 0 for whether offset 152 holds a table. Unlike
	/// GetExperienceTable it does not check offset 184, and it never creates the table.
	/// </summary>
	internal unsafe static int HasExperienceTable(GraphNode* node)
	{
		StatusCode status;
		int result;
		if (node != null && *(int*)((byte*)node + 4) == 7)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return -1;
		}
		if (*(int*)((byte*)node + 152) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Uses the same lazy creation as GetExperienceTable, but for the slot at offset 156, and it
	/// also requires the field at offset 8 to be zero.
	/// </summary>
	internal unsafe static NodeTable* GetFadingTable(GraphNode* node)
	{
		StatusCode status;
		if (node != null && *(int*)((byte*)node + 8) == 0 && *(int*)((byte*)node + 4) == 7 && *(int*)((byte*)node + 184) == 0)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		if (*(NodeTable**)((byte*)node + 156) == null)
		{
			*(NodeTable**)((byte*)node + 156) = CreateAuxTable(node, FlagState.Fading);
		}
		return *(NodeTable**)((byte*)node + 156);
	}

	/// <summary>
	/// Reports 1 or 0 for whether the slot at offset 156 is filled, or -1 on a usage error. It
	/// never creates the table.
	/// </summary>
	internal unsafe static int HasFadingTable(GraphNode* node)
	{
		StatusCode status;
		int result;
		if (node != null && *(int*)((byte*)node + 8) == 0 && *(int*)((byte*)node + 4) == 7)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return -1;
		}
		if (*(int*)((byte*)node + 156) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// The domain must be compiled (nonzero at offset 656), have no pending children and pass
	/// AllEquilibriumNeutral before any node is adapted.
	/// </summary>
	internal unsafe static StatusCode AdaptDomain(Domain* domain)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return StatusCode.Usage;
		}
		if (*(int*)((byte*)domain + 656) == 0 && SetStatus(StatusCode.NotCompiled) != StatusCode.None)
		{
			return StatusCode.NotCompiled;
		}
		StatusCode pending;
		if (HasPendingChildren(domain) == 0 && AllEquilibriumNeutral(domain) != 0)
		{
			pending = StatusCode.None;
		}
		else
		{
			pending = StatusCode.Usage;
		}
		if (SetStatus(pending) != StatusCode.None)
		{
			return StatusCode.Usage;
		}
		GraphNode* node;
		// Walks the domain's node list through the link at offset 312. It stops at the first node
		// whose adaptation fails, so nodes later in the list stay unadapted.
		for (node = *(GraphNode**)((byte*)domain + 564); node != null; node = *(GraphNode**)((byte*)node + 312))
		{
			if (AdaptNode(node) != StatusCode.None)
			{
				return GetStatus();
			}
		}
		return StatusCode.None;
	}

	/// <summary>
	/// Updates count conditional probabilities in cp in place and then rescales *ess. Example: ess
	/// 4, fading 0.5, q 1, one_minus_q 0 gives scaled 2 and denominator 3; an old value 0.3 with
	/// prob 0.6 gives mixed 0.6 and a new value (0.6 + 0.6) / 3 = 0.4.
	/// </summary>
	internal unsafe static void UpdateExperience(uint count, float* ess, double fading, double* p_base, float* cp, double q, double one_minus_q)
	{
		double scaled = (fading * q + one_minus_q) * (double)(*ess);
		double denominator = scaled + 1.0;
		double* prob = p_base;
		double termS = 0.0;
		double termT = 0.0;
		double termU = 0.0;
		double termV = 0.0;
		double runningSum = 0.0;
		if (count > 0U)
		{
			uint remaining = count - 1U;
			uint left = count;
			while (true)
			{
				// runningSum holds the old values of the entries before this one. The entries
				// after it in cp are not yet overwritten, so the complement below is always built
				// from old values.
				double oldValue = (double)(*cp);
				double mixed = oldValue * one_minus_q + *prob;
				double newValue = (oldValue * scaled + mixed) / denominator;
				*cp = (float)newValue;
				double complement;
				// Above 0.5 the complement is taken as the sum of every other entry rather than 1
				// - oldValue, which keeps precision when oldValue is close to one.
				if (oldValue <= 0.5)
				{
					complement = 1.0 - oldValue;
				}
				else
				{
					float* rest = cp + 1;
					double restSum = runningSum;
					for (uint n = remaining; n > 0U; n -= 1U)
					{
						restSum += (double)(*rest);
						rest++;
					}
					complement = restSum;
				}
				runningSum += oldValue;
				double mixedComplement;
				if (mixed <= 0.5)
				{
					mixedComplement = 1.0 - mixed;
				}
				else
				{
					// q - prob is used as the sum of the other probabilities unless it comes out
					// smaller than prob, in which case the other entries of p_base are summed
					// explicitly, skipping the current one.
					double otherSum = q - *prob;
					if (otherSum < *prob)
					{
						double* other = p_base;
						otherSum = 0.0;
						for (uint m = count; m > 0U; m -= 1U)
						{
							if (other != prob)
							{
								otherSum += *other;
							}
							other++;
						}
					}
					mixedComplement = complement * one_minus_q + otherSum;
				}
				// The four accumulators collect products of each value with its complement, taken
				// before, during and after the update; together they form the ratio that rescales
				// ess.
				termV = ((newValue <= 0.5) ? (1.0 - newValue) : ((complement * scaled + mixedComplement) / denominator)) * newValue + termV;
				termU = mixedComplement * mixed + termU;
				termT = complement * newValue + termT;
				termS = mixedComplement * oldValue + termS;
				remaining -= 1U;
				prob++;
				cp++;
				left -= 1U;
				if (left == 0U)
				{
					break;
				}
			}
		}
		double weight = termV + termU / denominator;
		// ess is left unchanged when the accumulated weight is zero or negative, which also covers
		// count of zero, where every term stays 0.0.
		if (weight > 0.0)
		{
			*ess = (float)((termS / denominator + termT) / weight * scaled);
		}
	}

	/// <summary>
	/// Runs the shared learning routine in mode 0. LearnWithAlpha is the mode 1 variant that first
	/// stores its parameter.
	/// </summary>
	internal unsafe static StatusCode Learn(Domain* domain)
	{
		return LearnCore(domain, 0);
	}

	internal unsafe static double SumDoubles(double* p, uint k)
	{
		double sum = 0.0;
		if (k > 0U)
		{
			do
			{
				sum += *p;
				k -= 1U;
				p++;
			}
			while (k > 0U);
		}
		return sum;
	}

	internal unsafe static StatusCode ProcessMarkedNodes(Domain* domain, int option)
	{
		GraphNode* node;
		// Only nodes whose field at offset 232 is nonzero are processed. The walk stops at the
		// first failure and returns the status that failure recorded.
		for (node = *(GraphNode**)((byte*)domain + 564); node != null; node = *(GraphNode**)((byte*)node + 312))
		{
			if (*(int*)((byte*)node + 232) != 0 && ProcessNode(node, option) != StatusCode.None)
			{
				return GetStatus();
			}
		}
		return StatusCode.None;
	}

	internal unsafe static StatusCode LearnWithAlpha(Domain* domain, double alpha)
	{
		StatusCode status;
		// alpha must lie in the closed range 0.5 to 1.0. It is written to the domain at offset
		// 1752 before LearnCore runs, so LearnCore in mode 1 can read it from there.
		if (domain != null && alpha >= 0.5 && alpha <= 1.0)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return StatusCode.Usage;
		}
		*(double*)((byte*)domain + 1752) = alpha;
		return LearnCore(domain, 1);
	}

	internal static void InitTertiaryBound()
	{
		TertiaryBound = double.PositiveInfinity;
	}

	internal static void InitTertiaryBoundCopy()
	{
		TertiaryBoundCopy = TertiaryBound;
	}

	/// <summary>
	/// Appends the domain to the context's null-terminated pointer list and stores the context at
	/// domain offset 1692. The domain must not already have a nonzero field at offset 608.
	/// </summary>
	internal unsafe static StatusCode AttachDomain(Context* cc, Domain* domain)
	{
		StatusCode status;
		if (cc != null && domain != null && *(int*)((byte*)domain + 608) == 0)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return StatusCode.Usage;
		}
		GraphNode* node;
		for (node = *(GraphNode**)((byte*)domain + 564); node != null; node = *(GraphNode**)((byte*)node + 312))
		{
			sbyte* name = *(sbyte**)((byte*)node + 16);
			// Character code 46 is '.', so a domain is refused if any of its node names contains a
			// dot.
			if (name != null && strchr(name, 46) != null)
			{
				return SetStatus(StatusCode.Usage);
			}
		}
		// Room is needed for the existing entries plus the new one plus the null terminator.
		// Example: 3 entries need 5 slots, which is 20 bytes.
		uint needed = (uint)(*(int*)((byte*)cc + 4) + 2);
		uint size;
		// A count that would overflow when multiplied by 4 becomes uint.MaxValue, which Reallocate
		// treats as out of memory instead of wrapping to a small size.
		if (needed > 1073741823U)
		{
			size = uint.MaxValue;
		}
		else
		{
			size = needed * 4U;
		}
		// When realloc fails it leaves the old block in place, and the context still points at
		// that old list, so a failure changes nothing.
		Category2** list = (Category2**)Reallocate(*(void**)cc, size);
		if (list == null)
		{
			return GetStatus();
		}
		PrepareDomain(domain);
		RefreshDomain(domain);
		*(Category2***)cc = list;
		*(Domain**)(list + *(int*)((byte*)cc + 4)) = domain;
		*(int*)((byte*)cc + 4) = *(int*)((byte*)cc + 4) + 1;
		// The count is incremented first, so this writes the null terminator into the slot just
		// past the new entry.
		list[*(int*)((byte*)cc + 4)] = null;
		*(Context**)((byte*)domain + 1692) = cc;
		return StatusCode.None;
	}

	internal static void InitRangeBound()
	{
		RangeBound = double.PositiveInfinity;
	}

	internal static void InitRangeBoundCopy()
	{
		RangeBoundCopy = RangeBound;
	}

	internal static void InitLowerBound()
	{
		LowerBound = double.PositiveInfinity;
	}

	internal static void InitLowerBoundCopy()
	{
		LowerBoundCopy = LowerBound;
	}

	internal static void InitUpperBound()
	{
		UpperBound = double.PositiveInfinity;
	}

	internal static void InitUpperBoundCopy()
	{
		UpperBoundCopy = UpperBound;
	}

	/// <summary>
	/// Adler-32 checksum as in zlib. The high half of adler carries the running sum, the low half
	/// carries the byte sum, and both are reduced modulo 65521.
	/// </summary>
	internal unsafe static uint adler32(uint adler, byte* buf, uint len)
	{
		uint sum = adler >> 16;
		adler &= 65535U;
		// One byte is handled with plain conditional subtraction, since each half can exceed the
		// modulus by less than one modulus.
		if (len == 1U)
		{
			adler += (uint)(*buf);
			if (adler >= 65521U)
			{
				adler -= 65521U;
			}
			sum += adler;
			if (sum >= 65521U)
			{
				sum -= 65521U;
			}
			return (sum << 16) + adler;
		}
		// A null buffer returns 1, the standard initial Adler-32 value.
		if (buf == null)
		{
			return 1U;
		}
		if (len < 16U)
		{
			if (len != 0U)
			{
				do
				{
					len -= 1U;
					adler += (uint)(*(buf++));
					sum += adler;
				}
				while (len != 0U);
			}
			if (adler >= 65521U)
			{
				adler -= 65521U;
			}
			// Multiplying sum by 65536 wraps modulo 2^32, and 65521 * 65536 equals 2^32 - 15 *
			// 65536. Adding 15 * (sum / 65521) * 65536 therefore removes the multiples of 65521,
			// leaving (sum mod 65521) in the high half.
			return ((sum / 65521U * 15U + sum) * 65536U) + adler;
		}
		// Each block is 5552 bytes (347 rounds of 16), the longest run the 32-bit sum can absorb
		// without overflow before it must be reduced.
		if (len >= 5552U)
		{
			uint blocks = len / 5552U;
			do
			{
				len -= 5552U;
				uint chunks = 347U;
				do
				{
					adler += (uint)(*buf);
					sum += adler;
					adler += buf[1];
					sum += adler;
					adler += buf[2];
					sum += adler;
					adler += buf[3];
					sum += adler;
					adler += buf[4];
					sum += adler;
					adler += buf[5];
					sum += adler;
					adler += buf[6];
					sum += adler;
					adler += buf[7];
					sum += adler;
					adler += buf[8];
					sum += adler;
					adler += buf[9];
					sum += adler;
					adler += buf[10];
					sum += adler;
					adler += buf[11];
					sum += adler;
					adler += buf[12];
					sum += adler;
					adler += buf[13];
					sum += adler;
					adler += buf[14];
					sum += adler;
					adler += buf[15];
					sum += adler;
					buf += 16;
					chunks -= 1U;
				}
				while (chunks != 0U);
				// 4294901775 is 2^32 - 65521, so adding (adler / 65521) times it wraps to adler -
				// 65521 * (adler / 65521), which is adler modulo 65521.
				adler = adler / 65521U * 4294901775U + adler;
				sum = sum / 65521U * 4294901775U + sum;
				blocks -= 1U;
			}
			while (blocks > 0U);
		}
		// The tail shorter than one block is handled in 16-byte rounds and then single bytes,
		// followed by one final reduction of both halves.
		if (len != 0U)
		{
			if (len >= 16U)
			{
				uint chunks = len >> 4;
				do
				{
					len -= 16U;
					adler += (uint)(*buf);
					sum += adler;
					adler += buf[1];
					sum += adler;
					adler += buf[2];
					sum += adler;
					adler += buf[3];
					sum += adler;
					adler += buf[4];
					sum += adler;
					adler += buf[5];
					sum += adler;
					adler += buf[6];
					sum += adler;
					adler += buf[7];
					sum += adler;
					adler += buf[8];
					sum += adler;
					adler += buf[9];
					sum += adler;
					adler += buf[10];
					sum += adler;
					adler += buf[11];
					sum += adler;
					adler += buf[12];
					sum += adler;
					adler += buf[13];
					sum += adler;
					adler += buf[14];
					sum += adler;
					adler += buf[15];
					sum += adler;
					buf += 16;
					chunks -= 1U;
				}
				while (chunks > 0U);
			}
			if (len != 0U)
			{
				do
				{
					len -= 1U;
					adler += (uint)(*(buf++));
					sum += adler;
				}
				while (len != 0U);
			}
			adler = adler / 65521U * 4294901775U + adler;
			sum = sum / 65521U * 4294901775U + sum;
		}
		return (sum << 16) + adler;
	}

	internal static void InitScaleBound()
	{
		ScaleBound = double.PositiveInfinity;
	}

	internal static void InitScaleBoundCopy()
	{
		ScaleBoundCopy = ScaleBound;
	}

	/// <summary>
	/// uint.MaxValue stands for a size that overflowed in the caller, and it is refused without
	/// calling malloc. The status is set on success as well as on failure, so callers can rely on
	/// GetStatus afterwards.
	/// </summary>
	internal unsafe static void* Allocate(uint size)
	{
		if (size == uint.MaxValue)
		{
			SetStatus(StatusCode.OutOfMemory);
			return null;
		}
		void* block = malloc(size);
		if (block == null)
		{
			SetStatus(StatusCode.OutOfMemory);
		}
		else
		{
			SetStatus(StatusCode.None);
		}
		return block;
	}

	/// <summary>
	/// A null pointer goes to Allocate. On failure realloc keeps the original block valid, and it
	/// remains the caller's to free.
	/// </summary>
	internal unsafe static void* Reallocate(void* pointer, uint size)
	{
		if (pointer == null)
		{
			return Allocate(size);
		}
		if (size == uint.MaxValue)
		{
			SetStatus(StatusCode.OutOfMemory);
			return null;
		}
		void* block = realloc(pointer, size);
		if (block == null)
		{
			SetStatus(StatusCode.OutOfMemory);
		}
		else
		{
			SetStatus(StatusCode.None);
		}
		return block;
	}

	/// <summary>
	/// A size of zero frees the block and returns null. A failed realloc returns the old pointer
	/// unchanged and sets no status, so the caller keeps its data at the old size.
	/// </summary>
	internal unsafe static void* ResizeOrFree(void* pointer, uint size)
	{
		if (pointer == null)
		{
			return null;
		}
		if (size == 0U)
		{
			free(pointer);
			return null;
		}
		void* block = realloc(pointer, size);
		if (block == null)
		{
			return pointer;
		}
		return block;
	}

	internal unsafe static sbyte* DuplicateString(sbyte* s)
	{
		// One extra byte is added for the terminating null. If allocation fails the result is null
		// and the status is OutOfMemory.
		uint size = strlen(s) + 1U;
		sbyte* copy = (sbyte*)Allocate(size);
		if (copy == null)
		{
			return null;
		}
		return strcpy(copy, s);
	}

	internal unsafe static sbyte* CopyFileName(sbyte* file_name)
	{
		return DuplicateString(file_name);
	}

	internal static void InitOffsetBound()
	{
		OffsetBound = double.PositiveInfinity;
	}

	internal static void InitOffsetBoundCopy()
	{
		OffsetBoundCopy = OffsetBound;
	}

	/// <summary>
	/// Sums the table's data entries at offset 44 that are strictly below delta, using the entry
	/// count stored at offset 32.
	/// </summary>
	internal unsafe static double SumBelow(NodeTable* table, double delta)
	{
		float* entry = *(float**)((byte*)table + 44);
		double sum = 0.0;
		uint count = (uint)(*(int*)((byte*)table + 32));
		if (count > 0U)
		{
			do
			{
				double value = (double)(*entry);
				if (value < delta)
				{
					sum += value;
				}
				count -= 1U;
				entry++;
			}
			while (count > 0U);
		}
		return sum;
	}

	/// <summary>
	/// Halves the threshold at least once, then keeps halving while the entries below it still add
	/// up to epsilon or more. Example: epsilon 0.01 tries 0.005, then 0.0025, and so on.
	/// </summary>
	internal unsafe static double FindThreshold(NodeTable* table, double epsilon)
	{
		double threshold = epsilon;
		do
		{
			threshold *= 0.5;
		}
		while (SumBelow(table, threshold) >= epsilon);
		return threshold;
	}

	/// <summary>
	/// Zeroes every entry under the threshold from FindThreshold, so the total mass removed is
	/// below epsilon.
	/// </summary>
	internal unsafe static void ZeroSmallEntries(NodeTable* table, double epsilon)
	{
		float* entry = *(float**)((byte*)table + 44);
		double threshold = FindThreshold(table, epsilon);
		uint count = (uint)(*(int*)((byte*)table + 32));
		if (count > 0U)
		{
			do
			{
				if ((double)(*entry) < threshold)
				{
					*entry = 0f;
				}
				count -= 1U;
				entry++;
			}
			while (count > 0U);
		}
	}

	internal unsafe static double GetApproximationConstant(Domain* domain)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return -1.0;
		}
		if (*(int*)((byte*)domain + 656) == 0 && SetStatus(StatusCode.NotCompiled) != StatusCode.None)
		{
			return -1.0;
		}
		// The chain list must have at least one element: the first chain's value at offset 112
		// seeds the product before the loop follows the link at offset 8.
		Chain* chain = *(Chain**)((byte*)domain + 20);
		double product = *(double*)((byte*)chain + 112);
		for (chain = *(Chain**)((byte*)chain + 8); chain != null; chain = *(Chain**)((byte*)chain + 8))
		{
			product *= *(double*)((byte*)chain + 112);
		}
		return product;
	}

	/// <summary>
	/// Requires a positive epsilon, a zero field at domain offset 584, a compiled domain, no
	/// pending work and neutral equilibrium. Returns -1.0 on any failure.
	/// </summary>
	internal unsafe static double Approximate(Domain* domain, double epsilon)
	{
		StatusCode status;
		if (domain != null && *(int*)((byte*)domain + 584) == 0 && epsilon > 0.0)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return -1.0;
		}
		if (*(int*)((byte*)domain + 656) == 0 && SetStatus(StatusCode.NotCompiled) != StatusCode.None)
		{
			return -1.0;
		}
		StatusCode pending;
		if (HasPendingWork(domain) == 0 && AllEquilibriumNeutral(domain) != 0)
		{
			pending = StatusCode.None;
		}
		else
		{
			pending = StatusCode.Usage;
		}
		if (SetStatus(pending) != StatusCode.None)
		{
			return -1.0;
		}
		Clique* clique;
		// Trims small entries from each clique table at offset 16 and sets the clique flag at
		// offset 24.
		for (clique = *(Clique**)((byte*)domain + 16); clique != null; clique = *(Clique**)((byte*)clique + 64))
		{
			ZeroSmallEntries(*(NodeTable**)((byte*)clique + 16), epsilon);
			*(int*)((byte*)clique + 24) = 1;
		}
		Chain* chain;
		for (chain = *(Chain**)((byte*)domain + 20); chain != null; chain = *(Chain**)((byte*)chain + 8))
		{
			// The value at offset 72 is saved before propagation so the factor at offset 112 can
			// be scaled by the ratio of new to old. Example: 0.8 before and 0.6 after multiplies
			// that factor by 0.75.
			double oldConstant = *(double*)((byte*)chain + 72);
			*(double*)((byte*)chain + 64) = 1.0;
			*(double*)((byte*)chain + 80) = 0.0;
			ElementKind kind = ElementKind.Sum;
			EvidenceMode mode = EvidenceMode.Normal;
			if (Propagate(chain, 0, *(int*)((byte*)chain + 28), kind, mode) != StatusCode.None)
			{
				return -1.0;
			}
			*(double*)((byte*)chain + 112) = *(double*)((byte*)chain + 72) / oldConstant * *(double*)((byte*)chain + 112);
		}
		return GetApproximationConstant(domain);
	}

	internal static void InitWeightBound()
	{
		WeightBound = double.PositiveInfinity;
	}

	internal static void InitWeightBoundCopy()
	{
		WeightBoundCopy = WeightBound;
	}

	/// <summary>
	/// Fails with InvalidTable on the first negative, infinite or too large entry. NaN needs its
	/// own self-comparison test because it fails both range comparisons above.
	/// </summary>
	internal unsafe static StatusCode ValidateTable(NodeTable* table)
	{
		float* entry = *(float**)((byte*)table + 44);
		for (uint count = (uint)(*(int*)((byte*)table + 32)); count > 0U; count -= 1U)
		{
			if (*entry < 0f || *entry >= 3.4028234663852886E+38)
			{
				return SetStatus(StatusCode.InvalidTable);
			}
			double value = (double)(*entry);
			if (value != value)
			{
				return SetStatus(StatusCode.InvalidTable);
			}
			entry++;
		}
		return SetStatus(StatusCode.None);
	}

	/// <summary>
	/// Both node lists are resized before either insertion. If the second resize fails, neither
	/// list gains an entry, so a link is never recorded on one side only.
	/// </summary>
	internal unsafe static StatusCode AddLink(GraphNode* node, GraphNode* parent)
	{
		GraphNode*** parents = (GraphNode***)((byte*)node + 20);
		if (ResizeNodeList(parents) == StatusCode.None)
		{
			GraphNode*** children = (GraphNode***)((byte*)parent + 24);
			if (ResizeNodeList(children) == StatusCode.None)
			{
				InsertNode(*parents, parent);
				InsertNode(*children, node);
				return StatusCode.None;
			}
		}
		return GetStatus();
	}

	/// <summary>
	/// Removes the link from both ends, in the opposite order to AddLink.
	/// </summary>
	internal unsafe static void RemoveLink(GraphNode* node, GraphNode* parent)
	{
		RemoveNode(*(GraphNode***)((byte*)parent + 24), node);
		RemoveNode(*(GraphNode***)((byte*)node + 20), parent);
	}

	/// <summary>
	/// Swaps every field from offset 20 through the pointer at offset 48. Fields below offset 20
	/// stay with their own table.
	/// </summary>
	internal unsafe static void SwapTableContents(NodeTable* t1, NodeTable* t2)
	{
		GraphNode** nodes = *(GraphNode***)((byte*)t1 + 20);
		uint field24 = (uint)(*(int*)((byte*)t1 + 24));
		uint field28 = (uint)(*(int*)((byte*)t1 + 28));
		uint size = (uint)(*(int*)((byte*)t1 + 32));
		uint field36 = (uint)(*(int*)((byte*)t1 + 36));
		sbyte* flags = *(sbyte**)((byte*)t1 + 40);
		float* data = *(float**)((byte*)t1 + 44);
		double* extra = *(double**)((byte*)t1 + 48);
		*(GraphNode***)((byte*)t1 + 20) = *(GraphNode***)((byte*)t2 + 20);
		*(GraphNode***)((byte*)t2 + 20) = nodes;
		*(int*)((byte*)t1 + 24) = *(int*)((byte*)t2 + 24);
		*(int*)((byte*)t2 + 24) = (int)field24;
		*(int*)((byte*)t1 + 28) = *(int*)((byte*)t2 + 28);
		*(int*)((byte*)t2 + 28) = (int)field28;
		*(int*)((byte*)t1 + 32) = *(int*)((byte*)t2 + 32);
		*(int*)((byte*)t2 + 32) = (int)size;
		*(int*)((byte*)t1 + 36) = *(int*)((byte*)t2 + 36);
		*(int*)((byte*)t2 + 36) = (int)field36;
		*(sbyte**)((byte*)t1 + 40) = *(sbyte**)((byte*)t2 + 40);
		*(sbyte**)((byte*)t2 + 40) = flags;
		*(float**)((byte*)t1 + 44) = *(float**)((byte*)t2 + 44);
		*(float**)((byte*)t2 + 44) = data;
		*(double**)((byte*)t1 + 48) = *(double**)((byte*)t2 + 48);
		*(double**)((byte*)t2 + 48) = extra;
	}

	/// <summary>
	/// The table is built over the node list at offset 52. If the field at offset 108 is zero the
	/// table must also initialize, and a failed initialization deletes the table before returning
	/// null.
	/// </summary>
	internal unsafe static NodeTable* CreateNodeTable(GraphNode* node)
	{
		NodeTable* table = CreateTable(*(GraphNode***)((byte*)node + 52), 0);
		if (table == null)
		{
			return null;
		}
		if (*(int*)((byte*)node + 108) == 0 && InitializeTable(table, 1) != StatusCode.None)
		{
			DeleteTable(table);
			return null;
		}
		return table;
	}

	internal static void InitMarginBound()
	{
		MarginBound = double.PositiveInfinity;
	}

	internal static void InitMarginBoundCopy()
	{
		MarginBoundCopy = MarginBound;
	}

	/// <summary>
	/// Each 12-byte pair holds the key pointer, the value pointer and a next link. The pair keeps
	/// the given strings themselves, not copies, and FreeStringPairs later frees them.
	/// </summary>
	internal unsafe static StringPair* NewStringPair(sbyte* key, sbyte* value)
	{
		StringPair* pair = (StringPair*)Allocate(12U);
		if (pair == null)
		{
			return null;
		}
		*(sbyte**)pair = key;
		*(sbyte**)((byte*)pair + 4) = value;
		*(StringPair**)((byte*)pair + 8) = null;
		return pair;
	}

	/// <summary>
	/// Frees each pair's key, value and the pair itself, reading the next link before the node is
	/// freed.
	/// </summary>
	internal unsafe static void FreeStringPairs(StringPair* list)
	{
		if (list != null)
		{
			while (true)
			{
				StringPair* next = *(StringPair**)((byte*)list + 8);
				free(*(sbyte**)list);
				free(*(sbyte**)((byte*)list + 4));
				free((void*)list);
				list = next;
				if (next == null)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// A linear search that returns the first pair whose key matches by strcmp, or null.
	/// </summary>
	internal unsafe static StringPair* FindStringPair(StringPair* list, sbyte* key)
	{
		while (list != null)
		{
			if (strcmp(key, *(sbyte**)list) == 0)
			{
				return list;
			}
			list = *(StringPair**)((byte*)list + 8);
		}
		return null;
	}

	internal unsafe static StatusCode SetDomainAttribute(Domain* domain, sbyte* key, sbyte* value)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return StatusCode.Usage;
		}
		// The address of the list head is passed so SetAttribute can replace the head of the list.
		StringPair** attributes = (StringPair**)((byte*)domain + 1764);
		return SetAttribute(attributes, key, value, 1);
	}

	internal unsafe static sbyte* GetDomainAttribute(Domain* domain, sbyte* key)
	{
		StatusCode status;
		if (domain != null && key != null)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		// Returns the stored value pointer itself, not a copy, or null when the key is absent.
		StringPair* pair = FindStringPair(*(StringPair**)((byte*)domain + 1764), key);
		sbyte* result;
		if (pair != null)
		{
			result = *(sbyte**)((byte*)pair + 4);
		}
		else
		{
			result = null;
		}
		return result;
	}

	internal unsafe static StatusCode SetNodeAttribute(GraphNode* node, sbyte* key, sbyte* value)
	{
		StatusCode status;
		if (node == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return StatusCode.Usage;
		}
		StringPair** attributes = (StringPair**)((byte*)node + 240);
		return SetAttribute(attributes, key, value, 1);
	}

	internal unsafe static sbyte* GetNodeAttribute(GraphNode* node, sbyte* key)
	{
		StatusCode status;
		if (node != null && key != null)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		StringPair* pair = FindStringPair(*(StringPair**)((byte*)node + 240), key);
		sbyte* result;
		if (pair != null)
		{
			result = *(sbyte**)((byte*)pair + 4);
		}
		else
		{
			result = null;
		}
		return result;
	}

	internal unsafe static StringPair* GetFirstDomainAttribute(Domain* domain)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		return *(StringPair**)((byte*)domain + 1764);
	}

	internal unsafe static StringPair* GetFirstNodeAttribute(GraphNode* node)
	{
		StatusCode status;
		if (node == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		return *(StringPair**)((byte*)node + 240);
	}

	internal unsafe static StringPair* GetNextAttribute(StringPair* attribute)
	{
		StatusCode status;
		if (attribute == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		return *(StringPair**)((byte*)attribute + 8);
	}

	internal unsafe static sbyte* GetAttributeKey(StringPair* attribute)
	{
		StatusCode status;
		if (attribute == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		return *(sbyte**)attribute;
	}

	internal unsafe static sbyte* GetAttributeValue(StringPair* attribute)
	{
		StatusCode status;
		if (attribute == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return null;
		}
		return *(sbyte**)((byte*)attribute + 4);
	}

	internal static void InitCapBound()
	{
		CapBound = double.PositiveInfinity;
	}

	internal static void InitCapBoundCopy()
	{
		CapBoundCopy = CapBound;
	}

	/// <summary>
	/// Only for a node with a negative field at offset 8 and 5 at offset 4. If the node at offset
	/// 208 is set, the moments are computed on that node and its value at offset 272 is returned.
	/// </summary>
	internal unsafe static double GetComputedValue(GraphNode* node)
	{
		StatusCode status;
		if (node != null && *(int*)((byte*)node + 8) < 0 && *(int*)((byte*)node + 4) == 5)
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return -1.0;
		}
		GraphNode* source = *(GraphNode**)((byte*)node + 208);
		if (source != null)
		{
			node = source;
		}
		if (ComputeMoments(node, 0) != StatusCode.None)
		{
			return -1.0;
		}
		return *(double*)((byte*)node + 272);
	}

	internal static void InitFloorBound()
	{
		FloorBound = double.PositiveInfinity;
	}

	internal static void InitFloorBoundCopy()
	{
		FloorBoundCopy = FloorBound;
	}

	/// <summary>
	/// Returns uint.MaxValue when the product would overflow, which the allocators treat as out of
	/// memory. Example: 8 times 600,000,000 saturates. A first factor of zero gives zero.
	/// </summary>
	internal static uint MultiplySaturated(uint s1, uint s2)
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
	/// Resizes each node's per-case arrays to count entries. Nodes with a positive field at offset
	/// 8 get 8 and 1 bytes per case, nodes with zero get 2 bytes per case, and negative ones are
	/// skipped. A count of zero frees every array.
	/// </summary>
	internal unsafe static void ResizeCaseArrays(Domain* domain, uint count)
	{
		GraphNode* node = *(GraphNode**)((byte*)domain + 564);
		if (node != null)
		{
			do
			{
				int kind = *(int*)((byte*)node + 8);
				if (kind != 0)
				{
					if (kind > 0)
					{
						*(void**)((byte*)node + 272) = ResizeOrFree(*(void**)((byte*)node + 272), MultiplySaturated(8U, count));
						*(void**)((byte*)node + 276) = ResizeOrFree(*(void**)((byte*)node + 276), MultiplySaturated(1U, count));
					}
				}
				else
				{
					*(void**)((byte*)node + 280) = ResizeOrFree(*(void**)((byte*)node + 280), MultiplySaturated(2U, count));
				}
				node = *(GraphNode**)((byte*)node + 312);
			}
			while (node != null);
		}
		uint size;
		if (count > 1073741823U)
		{
			size = uint.MaxValue;
		}
		else
		{
			size = count * 4U;
		}
		*(void**)((byte*)domain + 744) = ResizeOrFree(*(void**)((byte*)domain + 744), size);
		*(int*)((byte*)domain + 740) = (int)count;
	}

	/// <summary>
	/// Returns the index of the new case, which equals the case count before the call. Example:
	/// with 5 cases the new case is index 5.
	/// </summary>
	internal unsafe static int NewCase(Domain* domain)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return -1;
		}
		uint cases = (uint)(*(int*)((byte*)domain + 736));
		uint newCount;
		if (1U > uint.MaxValue - cases)
		{
			newCount = uint.MaxValue;
		}
		else
		{
			newCount = cases + 1U;
		}
		if (SetNumberOfCases(domain, newCount) != StatusCode.None)
		{
			return -1;
		}
		return (int)cases;
	}

	internal unsafe static int GetNumberOfCases(Domain* domain)
	{
		StatusCode status;
		if (domain == null)
		{
			status = StatusCode.Usage;
		}
		else
		{
			status = StatusCode.None;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return -1;
		}
		return *(int*)((byte*)domain + 736);
	}

	/// <summary>
	/// case_index must be below the current case count at offset 736.
	/// </summary>
	internal unsafe static StatusCode EnterCase(Domain* domain, uint case_index)
	{
		StatusCode status;
		if (domain != null && case_index < (uint)(*(int*)((byte*)domain + 736)))
		{
			status = StatusCode.None;
		}
		else
		{
			status = StatusCode.Usage;
		}
		if (SetStatus(status) != StatusCode.None)
		{
			return StatusCode.Usage;
		}
		LoadCase(domain, case_index);
		return StatusCode.None;
	}

	internal static void InitStepBound()
	{
		StepBound = double.PositiveInfinity;
	}

	internal static void InitStepBoundCopy()
	{
		StepBoundCopy = StepBound;
	}

	/// <summary>
	/// Maps (i, j) and (j, i) to the same slot: with i &gt;= j the result is j + i(i+3)/2 + 1.
	/// Example: (0,0) gives 1, (1,0) gives 3, (1,1) gives 4 and (2,0) gives 6.
	/// </summary>
	internal unsafe static uint TriangularIndex(NodeTable* table, uint i, uint j)
	{
		if (j > i)
		{
			return i + ((j + 3U) * j >> 1) + 1U;
		}
		return j + ((i + 3U) * i >> 1) + 1U;
	}
}
