/*
 * Works on native structures through fixed byte offsets. It checks and edits nodes (state counts,
 * category and subtype), resizes and shrinks tables of doubles, walks neighbor graphs and linked
 * lists, and samples from a 100-value lagged state array kept inside each domain. Entry points
 * turn null or out-of-range arguments into StatusUsage and then hand off to helpers, which report
 * failure by returning hhh14815's result. Edits run all their checks before changing any state,
 * and resize helpers undo a partial change when a later step fails. The domain holds the shared
 * state: the node list at offset 564 linked through offset 336, the table list at offset 24, and
 * the state array at offset 840 with its read position at offset 1640.
 */
namespace project
{
	internal partial class Module1
	{
		/// <summary>
		/// StatusOk is zero, and every check below compares against it, so any non-zero code counts
		/// as failure.
		/// </summary>
		private const hhh14831 StatusOk = (hhh14831)0;
		private const hhh14831 StatusUsage = (hhh14831)1;
		private const hhh14831 StatusUnsupportedChange = (hhh14831)4;
		private const hhh14831 StatusDuplicateName = (hhh14831)5;
		private const hhh14831 StatusInvalidStructure = (hhh14831)8;
		private const hhh14831 StatusNotCompiled = (hhh14831)17;
		private const hhh14831 StatusInvalidTable = (hhh14831)18;
		private const hhh14831 StatusZeroNormalization = (hhh14831)30;

		/// <summary>
		/// CategoryLocked is a plain int because it is only compared against the raw category field
		/// at node offset 4, never passed as a category.
		/// </summary>
		private const int CategoryLocked = 5;
		private const hhh13137 CategoryChance = (hhh13137)7;
		private const hhh13137 CategoryDecision = (hhh13137)8;

		private const hhh9736 SubtypeLabeled = (hhh9736)30;
		private const hhh9736 SubtypeBoolean = (hhh9736)31;
		private const hhh9736 SubtypeNumbered = (hhh9736)32;
		private const hhh9736 SubtypeInterval = (hhh9736)33;

		private const hhh16835 MessageTableKind = (hhh16835)11;
		private const hhh16137 MessageOperation = (hhh16137)20;

		/// <summary>
		/// The methods below come in pairs: the first sets a field to positive infinity and the
		/// second copies that field into a partner. The copy takes whatever value the field holds
		/// at call time, so the order in which a pair is called decides the result.
		/// </summary>
		internal static void dwq()
		{
			Module1.bwq = double.PositiveInfinity;
		}

		internal static void dwr()
		{
			Module1.bws = Module1.bwq;
		}

		internal static void dws()
		{
			Module1.bwu = double.PositiveInfinity;
		}

		internal static void dwt()
		{
			Module1.bww = Module1.bwu;
		}

		internal static void dwu()
		{
			Module1.bwy = double.PositiveInfinity;
		}

		internal static void dwv()
		{
			Module1.bxa = Module1.bwy;
		}

		internal static void dww()
		{
			Module1.bxc = double.PositiveInfinity;
		}

		internal static void dwx()
		{
			Module1.bxe = Module1.bxc;
		}

		internal static void dwy()
		{
			Module1.bxg = double.PositiveInfinity;
		}

		internal static void dwz()
		{
			Module1.bxi = Module1.bxg;
		}

		internal static void dxb()
		{
			Module1.bxk = double.PositiveInfinity;
		}

		internal static void dxc()
		{
			Module1.bxm = Module1.bxk;
		}

		internal static void dxi()
		{
			Module1.bye = double.PositiveInfinity;
		}

		internal static void dxj()
		{
			Module1.byg = Module1.bye;
		}

		internal static void dxl()
		{
			Module1.byi = double.PositiveInfinity;
		}

		internal static void dxm()
		{
			Module1.byk = Module1.byi;
		}

		internal static void dyc()
		{
			Module1.bym = double.PositiveInfinity;
		}

		internal static void dyd()
		{
			Module1.byo = Module1.bym;
		}

		internal static void dyf()
		{
			Module1.byq = double.PositiveInfinity;
		}

		internal static void dyg()
		{
			Module1.bys = Module1.byq;
		}

		internal static void dyh()
		{
			Module1.bzb = double.PositiveInfinity;
		}

		internal static void dyi()
		{
			Module1.bzd = Module1.bzb;
		}

		internal static void dyp()
		{
			Module1.bzf = double.PositiveInfinity;
		}

		internal static void dyq()
		{
			Module1.bzh = Module1.bzf;
		}

		internal static void dyu()
		{
			Module1.bzj = double.PositiveInfinity;
		}

		internal static void dyv()
		{
			Module1.bzl = Module1.bzj;
		}

		internal static void dyw()
		{
			Module1.bzn = double.PositiveInfinity;
		}

		internal static void dyx()
		{
			Module1.bzp = Module1.bzn;
		}

		internal static void dyy()
		{
			Module1.bzr = double.PositiveInfinity;
		}

		internal static void dyz()
		{
			Module1.bzt = Module1.bzr;
		}

		internal static void dza()
		{
			Module1.bzv = double.PositiveInfinity;
		}

		internal static void dzb()
		{
			Module1.bzx = Module1.bzv;
		}

		internal static void dzc()
		{
			Module1.bzz = double.PositiveInfinity;
		}

		internal static void dzd()
		{
			Module1.cab = Module1.bzz;
		}

		internal static void dzf()
		{
			Module1.cad = double.PositiveInfinity;
		}

		internal static void dzg()
		{
			Module1.caf = Module1.cad;
		}

		internal static void dzo()
		{
			Module1.cah = double.PositiveInfinity;
		}

		internal static void dzp()
		{
			Module1.caj = Module1.cah;
		}

		internal static void dzq()
		{
			Module1.cal = double.PositiveInfinity;
		}

		internal static void dzr()
		{
			Module1.can = Module1.cal;
		}

		internal static unsafe hhh14831 hhh10560(hhh8851* node, hhh8851* parent)
		{
			hhh14831 result;
			// The node must be non-null, and hhh9406 must accept the parent together with the
			// node's field at offset 20, before dxa runs with a zero third argument.
			if (node != null && Module1.hhh9406(parent, *(int*)((byte*)node + 20)) != 0)
			{
				result = StatusOk;
			}
			else
			{
				result = StatusUsage;
			}
			if (Module1.hhh5845(result) != StatusOk)
			{
				return StatusUsage;
			}
			return Module1.dxa(node, parent, 0U);
		}

		internal static unsafe void dzs(hhh17010* domain)
		{
			// The state is 100 doubles starting at domain offset 840. The first loop updates
			// entries 0 to 36 using the entries 63 places ahead of them.
			double* state = (double*)((byte*)domain + 840);
			double* lagged = state + 63;
			for (uint remaining = 37U; remaining > 0U; remaining--)
			{
				// Only the fractional part of the sum is kept, so when inputs lie in [0,1) each
				// entry stays in [0,1): for example 0.7 + 0.6 = 1.3 is stored as 0.3.
				double sum = *lagged + *state;
				*state = sum - (int)sum;
				state++;
				lagged++;
			}
			// The second loop updates entries 37 to 99 using the entries 37 places behind, and
			// these were already refreshed by the first loop. Both lags together cover all 100
			// entries once per call.
			lagged = state - 37;
			for (uint remaining = 63U; remaining > 0U; remaining--)
			{
				double sum = *lagged + *state;
				*state = sum - (int)sum;
				state++;
				lagged++;
			}
		}

		internal static unsafe uint dze(sbyte* s, uint hash_size)
		{
			uint num = 0U;
			sbyte b = *s;
			while (b != 0)
			{
				// The hash doubles the running value, adds the byte and reduces modulo hash_size.
				// For "ab" with hash_size 7: 97 % 7 = 6, then (12 + 98) % 7 = 5. An empty string
				// returns 0 without dividing, but any other string needs a non-zero hash_size.
				num = (num * 2U + (byte)b) % hash_size;
				s++;
				b = *s;
			}
			return num;
		}

		internal static unsafe int dzw(hhh8851* node)
		{
			// When the field at offset 8 is zero, the result comes from the sign of the field at
			// offset 272 and is 1 or 0. Otherwise the count stored at offset 256 is returned.
			if (*(int*)((byte*)node + 8) == 0)
			{
				if (*(int*)((byte*)node + 272) >= 0)
				{
					return 1;
				}
				return 0;
			}
			else
			{
				int num = *(int*)((byte*)node + 256);
				return num;
			}
		}

		internal static unsafe int dxe(hhh8851* node, sbyte* label)
		{
			// A null label returns -1. Otherwise strcmp compares the label against each of the
			// node's labels in index order, so the first match wins if labels repeat.
			if (label != null)
			{
				uint count = (uint)*(int*)((byte*)node + 256);
				for (uint index = 0U; index < count; index++)
				{
					if (Module1.strcmp(Module1.hhh6221(node, index), label) == 0)
					{
						return (int)index;
					}
				}
			}
			return -1;
		}

		internal static unsafe double dxo(double* p, uint k)
		{
			// Returns the largest of k values. It reads *p before it checks k, so k must be at
			// least 1; the count is decremented first to account for that read.
			double num = *p;
			k--;
			p++;
			while (k > 0U)
			{
				if (num < *p)
				{
					num = *p;
				}
				k--;
				p++;
			}
			return num;
		}

		internal static unsafe int hhh6776(hhh17010* domain)
		{
			// A domain with a null-terminated subdomain array at offset 1732 answers for its
			// subdomains recursively and stops at the first that returns non-zero. Its own list of
			// hhh9369 entries is searched only when that array is null.
			hhh17010** subdomains = (hhh17010**)*(int*)((byte*)domain + 1732);
			if (subdomains != null)
			{
				for (; *subdomains != null; subdomains++)
				{
					if (Module1.hhh6776(*subdomains) != 0)
					{
						return 1;
					}
				}
				return 0;
			}
			// The hhh9369 entries are linked through offset 8. Any entry with a non-zero field at
			// offset 52 makes the result 1.
			for (hhh9369* tree = (hhh9369*)*(int*)((byte*)domain + 20); tree != null; tree = (hhh9369*)*(int*)((byte*)tree + 8))
			{
				if (*(int*)((byte*)tree + 52) != 0)
				{
					return 1;
				}
			}
			return 0;
		}

		internal static unsafe int hhh8094(hhh9369* jt)
		{
			// Returns the field at offset 52, or -1 when the pointer is null.
			hhh14831 status = jt == null ? StatusUsage : StatusOk;
			if (Module1.hhh5845(status) != StatusOk)
			{
				return -1;
			}
			return *(int*)((byte*)jt + 52);
		}

		internal static unsafe hhh14831 dxq(hhh12146* table)
		{
			double* data = (double*)*(int*)((byte*)table + 44);
			uint count = (uint)*(int*)((byte*)table + 32);
			for (; count > 0U; count--, data++)
			{
				// Rejects negative values, and values at or above double.MaxValue, which includes
				// positive infinity. NaN fails both comparisons, so it needs its own test below.
				if (*data < 0.0 || *data >= double.MaxValue)
				{
					return Module1.hhh5845(StatusInvalidTable);
				}
				if (double.IsNaN(*data))
				{
					return Module1.hhh5845(StatusInvalidTable);
				}
			}
			return Module1.hhh5845(StatusOk);
		}

		internal static unsafe hhh14831 hhh14361(hhh17010* domain)
		{
			hhh14831 status = domain == null ? StatusUsage : StatusOk;
			if (Module1.hhh5845(status) != StatusOk)
			{
				return StatusUsage;
			}
			// A domain with subdomains is handed to hhh14063 in full, and none of the checks below
			// run for it.
			if (*(int*)((byte*)domain + 1732) != 0)
			{
				return Module1.hhh14063(domain);
			}
			if (*(int*)((byte*)domain + 656) == 0 && Module1.hhh5845(StatusNotCompiled) != StatusOk)
			{
				return StatusNotCompiled;
			}
			// A zero result from hhh6742 stops the call with StatusZeroNormalization before any
			// per-entry work.
			if (Module1.hhh6742(domain) == 0)
			{
				return Module1.hhh5845(StatusZeroNormalization);
			}
			// The extra hhh14521 step runs only when the field at offset 4 exceeds 1 and the count
			// at offset 592 is non-zero.
			if ((uint)*(int*)((byte*)domain + 4) > 1U && (uint)*(int*)((byte*)domain + 592) > 0U && Module1.hhh14521(domain) != StatusOk)
			{
				return Module1.hhh14815();
			}
			hhh14831 result = StatusOk;
			for (hhh9369* tree = (hhh9369*)*(int*)((byte*)domain + 20); tree != null; tree = (hhh9369*)*(int*)((byte*)tree + 8))
			{
				// Entries whose flag at offset 100 is set are skipped. For the rest, dxz runs on
				// every entry even after one fails, and only the first non-OK status is kept.
				if (*(int*)((byte*)tree + 100) == 0)
				{
					hhh14831 treeStatus = Module1.dxz(tree);
					if (result == StatusOk)
					{
						result = treeStatus;
					}
				}
			}
			// All flags at offset 100 are cleared after the pass, so a flag skips an entry only
			// for this one call.
			for (hhh9369* tree = (hhh9369*)*(int*)((byte*)domain + 20); tree != null; tree = (hhh9369*)*(int*)((byte*)tree + 8))
			{
				*(int*)((byte*)tree + 100) = 0;
			}
			return Module1.hhh5845(result);
		}

		internal static unsafe hhh14831 dya(hhh14368* self, hhh14368* parent, hhh16573* destination)
		{
			hhh16573* parentSeparator = null;
			// Each neighbor record holds the other side at offset 0, the separator at offset 4 and
			// the next record at offset 8. Children are handled recursively before the separator
			// toward the parent, so work moves from the leaves toward the root. Skipping the
			// parent is the only thing that stops the walk going back, so the graph has to be a
			// tree.
			for (neighbor_structure* neighbor = (neighbor_structure*)*(int*)((byte*)self + 12); neighbor != null; neighbor = (neighbor_structure*)*(int*)((byte*)neighbor + 8))
			{
				hhh14368* other = (hhh14368*)*(int*)neighbor;
				hhh16573* separator = (hhh16573*)*(int*)((byte*)neighbor + 4);
				if (other == parent)
				{
					parentSeparator = separator;
				}
				else if (Module1.dya(other, self, separator) != StatusOk)
				{
					return Module1.hhh14815();
				}
			}
			// The root (parent null) has no separator of its own and only passes the call on to
			// its children.
			if (parent != null && Module1.dyb(parentSeparator, destination) != StatusOk)
			{
				return Module1.hhh14815();
			}
			return Module1.hhh5845(StatusOk);
		}

		internal static unsafe hhh14831 dyb(hhh16573* source, hhh16573* destination)
		{
			// The source must pass both hhh7082 and hhh11251 before hhh8973 runs on its field at
			// offset 16 and the destination is passed to hhh8854.
			if (Module1.hhh7082(source, MessageTableKind, MessageOperation, 0) == StatusOk && Module1.hhh11251(source) == StatusOk)
			{
				Module1.hhh8973(*(hhh13472*)((byte*)source + 16), MessageTableKind);
				return Module1.hhh8854(destination, 0);
			}
			return Module1.hhh14815();
		}

		internal static uint dye(uint s1, uint s2)
		{
			int num;
			// Saturating multiply: on overflow the result is uint.MaxValue, not a wrapped value.
			// For example 8 × 600000000 gives uint.MaxValue because 600000000 > 536870911, which
			// is uint.MaxValue / 8. Used as a byte count, that oversized value makes the
			// allocation fail instead of succeeding with a size that is too small.
			if (s1 != 0 && s2 > uint.MaxValue / s1)
			{
				num = -1;
			}
			else
			{
				num = (int)(s1 * s2);
			}
			return (uint)num;
		}

		internal static unsafe hhh14831 hhh5838(hhh12146* table, uint new_size, uint m, uint n, uint old_count, uint new_count)
		{
			int data = *(int*)((byte*)table + 44);
			// With no data array, only the size field at offset 32 is updated at the end.
			if (data != 0)
			{
				uint added = new_count - old_count;
				uint oldSize = (uint)*(int*)((byte*)table + 32);
				uint dataBytes;
				// 536870911 is uint.MaxValue / 8. Larger counts of doubles saturate the byte size
				// to uint.MaxValue so the reallocation fails instead of wrapping.
				if (new_size > 536870911U)
				{
					dataBytes = uint.MaxValue;
				}
				else
				{
					dataBytes = new_size << 3;
				}
				double* newData = (double*)Module1.hhh10158(data, dataBytes);
				if (newData == null)
				{
					return Module1.hhh14815();
				}
				*(int*)((byte*)table + 44) = (int)newData;
				int secondary = *(int*)((byte*)table + 48);
				if (secondary != 0)
				{
					uint width = (uint)*(int*)((byte*)table + 36);
					uint secondaryBytes;
					if (width <= uint.MaxValue / new_size && width * new_size <= 536870911U)
					{
						secondaryBytes = width * new_size << 3;
					}
					else
					{
						secondaryBytes = uint.MaxValue;
					}
					double* newSecondary = (double*)Module1.hhh10158(secondary, secondaryBytes);
					// If growing the second array fails, the first array is shrunk back to its old
					// byte size, so the table keeps its previous shape.
					if (newSecondary == null)
					{
						*(int*)((byte*)table + 44) = Module1.hhh15936(*(int*)((byte*)table + 44), Module1.dye(8U, oldSize));
						return Module1.hhh14815();
					}
					*(int*)((byte*)table + 48) = (int)newSecondary;
					width = (uint)*(int*)((byte*)table + 36);
					uint chunk = width * n;
					uint block = chunk * old_count;
					// The layout has m outer blocks, each holding old_count groups of chunk
					// values. Copying runs from the last block backwards because every block moves
					// to a higher offset in the same array, and a forward pass would overwrite
					// blocks not yet moved.
					double* target = newSecondary + width * new_size;
					double* source = newSecondary + width * oldSize;
					for (uint outer = m; outer > 0U; outer--)
					{
						source -= block;
						for (uint copy = added; copy > 0U; copy--)
						{
							// Each added slot receives a copy of the first group of the current
							// old block (source points at the block's start). The whole old block
							// is then moved in front of those copies with memmove, because the two
							// ranges can overlap.
							target -= chunk;
							Module1.memcpy(target, source, chunk * 8U);
						}
						target -= block;
						Module1.memmove(target, source, block * 8U);
					}
				}
				// The first array is rearranged the same way with groups of n values. With n=2,
				// old_count=2, new_count=3 and m=1, [a b c d] becomes [a b c d a b].
				uint primaryBlock = n * old_count;
				double* primary = (double*)*(int*)((byte*)table + 44);
				double* primaryTarget = primary + new_size;
				double* primarySource = primary + oldSize;
				for (uint outer = m; outer > 0U; outer--)
				{
					primarySource -= primaryBlock;
					for (uint copy = added; copy > 0U; copy--)
					{
						primaryTarget -= n;
						Module1.memcpy(primaryTarget, primarySource, n * 8U);
					}
					primaryTarget -= primaryBlock;
					Module1.memmove(primaryTarget, primarySource, primaryBlock * 8U);
				}
			}
			*(int*)((byte*)table + 32) = (int)new_size;
			return Module1.hhh5845(StatusOk);
		}

		internal static unsafe double dys(double* p, uint k)
		{
			double sum = 0.0;
			// Returns 0.0 when k is zero.
			for (; k > 0U; k--, p++)
			{
				sum = *p + sum;
			}
			return sum;
		}

		internal static unsafe hhh14831 dzh(hhh8851* node, uint n)
		{
			// Asking for the current count is a no-op success.
			if ((int)n == *(int*)((byte*)node + 256))
			{
				return Module1.hhh5845(StatusOk);
			}
			// If dzk fails partway, it is called again with the old count to restore what was
			// already resized, and the first error is returned. The count at offset 256 is written
			// only after success.
			if (Module1.dzk(node, n) != StatusOk)
			{
				hhh14831 error = Module1.hhh14815();
				Module1.dzk(node, (uint)*(int*)((byte*)node + 256));
				return Module1.hhh5845(error);
			}
			*(int*)((byte*)node + 256) = (int)n;
			return StatusOk;
		}

		internal static unsafe hhh14831 dzj(hhh8851* node, uint old_count, uint new_count)
		{
			// Same rollback pattern as dzh: a failed resize to new_count is undone by resizing
			// back to old_count, and the first error is returned.
			if (Module1.dzi(node, new_count) != StatusOk)
			{
				hhh14831 error = Module1.hhh14815();
				Module1.dzi(node, old_count);
				return Module1.hhh5845(error);
			}
			return StatusOk;
		}

		internal static unsafe double* eah(double* A, hhh11214* control_data, uint level, double r, double* s)
		{
			// Each control record holds a count at offset 0 and a stride at offset 4, and the next
			// inner level starts 12 bytes later. level says how many inner levels remain.
			uint count = (uint)*(int*)control_data;
			uint stride = (uint)*(int*)((byte*)control_data + 4);
			if (level == 0U)
			{
				for (; count > 0U; count--, A += stride)
				{
					// *s carries the running sum across every level and recursive call. The first
					// element whose addition pushes it above r is returned. For 0.2, 0.5, 0.3 with
					// r = 0.6 and *s = 0, the second element is returned with *s = 0.7. Null means
					// the total never exceeded r.
					double sum = *A + *s;
					*s = sum;
					if (sum > r)
					{
						return A;
					}
				}
				return null;
			}
			hhh11214* inner = (hhh11214*)((byte*)control_data + 12);
			uint innerLevel = level - 1U;
			for (; count > 0U; count--, A += stride)
			{
				double* found = Module1.eah(A, inner, innerLevel, r, s);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		internal static unsafe uint dzy(hhh17010* domain, double* p, uint n, double sum)
		{
			uint index;
			// The threshold is dzu's value times half of sum, and a second call to dzu chooses the
			// scan direction. Both scans add up entries until the total exceeds the threshold. For
			// p = [0.1, 0.2, 0.7] and threshold 0.3, the forward scan reaches 1.0 at index 2 and
			// the backward scan passes 0.3 at once, also at index 2. There is no bounds check, so
			// sum must be the real total of p.
			double threshold = Module1.dzu(domain) * (sum * 0.5);
			if (Module1.dzu(domain) < 0.5)
			{
				index = 0U;
				double total = *p;
				while (total <= threshold)
				{
					index++;
					total = p[index] + total;
				}
			}
			else
			{
				index = n - 1U;
				double total = p[index];
				while (total <= threshold)
				{
					index--;
					total = p[index] + total;
				}
			}
			return index;
		}

		internal static unsafe double eaa(hhh14368* self, hhh14368* parent, hhh16573* source)
		{
			// The root starts the product at 1.0.
			double num = 1.0;
			if (parent != null)
			{
				neighbor_structure* link = (neighbor_structure*)*(int*)((byte*)self + 12);
				// The link to the parent is assumed to exist; the search has no null check.
				while ((hhh14368*)*(int*)link != parent)
				{
					link = (neighbor_structure*)*(int*)((byte*)link + 8);
				}
				hhh16573* destination = (hhh16573*)*(int*)((byte*)link + 4);
				num = Module1.eab(source, destination);
				// A negative value from eab or from any subtree is an error marker. It is returned
				// at once instead of being multiplied in, so the sign survives up to the root.
				if (num < 0.0)
				{
					return num;
				}
			}
			for (neighbor_structure* neighbor = (neighbor_structure*)*(int*)((byte*)self + 12); neighbor != null; neighbor = (neighbor_structure*)*(int*)((byte*)neighbor + 8))
			{
				hhh14368* other = (hhh14368*)*(int*)neighbor;
				if (other != parent)
				{
					double value = Module1.eaa(other, self, (hhh16573*)*(int*)((byte*)neighbor + 4));
					if (value < 0.0)
					{
						return value;
					}
					num = value * num;
				}
			}
			return num;
		}

		internal static unsafe void hhh5986(hhh12146* table, hhh8851* node)
		{
			if (table == null)
			{
				return;
			}
			// The node is looked up among the table's node pointers, which begin after the leading
			// entries counted at offset 24. A node that is not there leaves the table unchanged.
			int index = Module1.hhh13879(node, (hhh8851**)(*(int*)((byte*)table + 24) * 4 + *(int*)((byte*)table + 20)));
			if (index < 0)
			{
				return;
			}
			int* nodeCount = (int*)((byte*)table + 28);
			if (*(int*)((byte*)table + 44) != 0)
			{
				uint count = (uint)*nodeCount;
				// Removing the last node frees the matrix and the byte array, leaving a width of
				// zero.
				if (count == 1U)
				{
					void* matrix = (void*)*(int*)((byte*)table + 48);
					if (matrix != null)
					{
						Module1.free(matrix);
						*(int*)((byte*)table + 48) = 0;
					}
					void* states = (void*)*(int*)((byte*)table + 40);
					if (states != null)
					{
						Module1.free(states);
						*(int*)((byte*)table + 40) = 0;
					}
					*(int*)((byte*)table + 36) = 0;
				}
				else
				{
					// Each block stores one row per node, and row j holds j+2 values, so a block
					// for c nodes has width c(c+3)/2. Rows before the removed index take
					// index(index+3)/2 values and are kept whole. Removing one node therefore
					// lowers the width by count+1.
					uint blockSize = (uint)((index + 3) * index) >> 1;
					double* target = (double*)*(int*)((byte*)table + 48);
					double* source = target;
					*(int*)((byte*)table + 36) += -1 - (int)count;
					uint blocks = (uint)*(int*)((byte*)table + 32);
					if (blocks > 0U)
					{
						uint remaining = count - (uint)index;
						for (; blocks > 0U; blocks--)
						{
							Module1.memmove(target, source, blockSize * 8U);
							target += blockSize;
							// The removed node's own row of index+2 values is skipped. Every later
							// row is copied minus its entry at position index+1. For count 3 and
							// index 1, rows of 2, 3 and 4 values become rows of 2 and 3, and the
							// width drops from 9 to 5.
							source += blockSize + (uint)index + 2U;
							for (uint row = 1U; row < remaining; row++)
							{
								Module1.memcpy(target, source, (uint)(index * 8 + 8));
								target += index + 1;
								source += index + 2;
								Module1.memcpy(target, source, row * 8U);
								target += row;
								source += row;
							}
						}
					}
					uint entries = (uint)(*(int*)((byte*)table + 36) * *(int*)((byte*)table + 32));
					uint matrixBytes;
					if (entries > 536870911U)
					{
						matrixBytes = uint.MaxValue;
					}
					else
					{
						matrixBytes = entries << 3;
					}
					*(int*)((byte*)table + 48) = Module1.hhh15936(*(int*)((byte*)table + 48), matrixBytes);
					int stateEntry = *(int*)((byte*)table + 40) + index;
					// The per-node bytes at offset 40 are shifted down one place over the removed
					// index, then shrunk to count-1 bytes.
					Module1.memmove((void*)stateEntry, (void*)(stateEntry + 1), (uint)(*nodeCount - index - 1));
					uint newLength = (uint)(*nodeCount - 1);
					*(int*)((byte*)table + 40) = Module1.hhh15936(*(int*)((byte*)table + 40), newLength);
				}
			}
			else
			{
				// Without data, only the width is recomputed from the new node count, using the
				// same c(c+3)/2 formula.
				uint remaining = (uint)(*nodeCount - 1);
				*(int*)((byte*)table + 36) = (int)(((remaining + 3U) * remaining) >> 1);
			}
			Module1.hhh7455((hhh8851**)*(int*)((byte*)table + 20), (uint)(*(int*)((byte*)table + 24) + index));
			// The pointer list is sized to count + offset slots. After removal that holds the
			// remaining pointers plus the null terminator.
			uint total = (uint)(*nodeCount + *(int*)((byte*)table + 24));
			uint listBytes;
			if (total > 1073741823U)
			{
				listBytes = uint.MaxValue;
			}
			else
			{
				listBytes = total << 2;
			}
			*(int*)((byte*)table + 20) = Module1.hhh15936(*(int*)((byte*)table + 20), listBytes);
			*nodeCount -= 1;
		}

		internal static unsafe void hhh7455(hhh8851** nodes, uint index)
		{
			hhh8851** slot = nodes + index;
			hhh8851* next;
			do
			{
				// The shift includes the null terminator, and the loop stops once it has been
				// copied. index must point at a real entry, not at the terminator.
				next = slot[1];
				*slot = next;
				slot++;
			}
			while (next != null);
		}

		internal static unsafe void hhh9696(hhh8851** nodes, hhh8851* node)
		{
			int index = Module1.hhh13879(node, nodes);
			if (index >= 0)
			{
				Module1.hhh7455(nodes, (uint)index);
			}
		}

		internal static unsafe void hhh9181(hhh12146* table, hhh8851* node, uint state)
		{
			if (table != null && node != null)
			{
				// A zero field at offset 8 sends the call to hhh13422 with the state; otherwise
				// the node is removed from the table with hhh5986.
				if (*(int*)((byte*)node + 8) == 0)
				{
					Module1.hhh13422(table, node, state);
				}
				else
				{
					Module1.hhh5986(table, node);
				}
			}
		}

		internal static unsafe void hhh7238(hhh17010* domain)
		{
			hhh8851* pending = (hhh8851*)*(int*)((byte*)domain + 564);
			*(int*)((byte*)domain + 564) = 0;
			while (pending != null)
			{
				hhh8851* first = pending;
				hhh8851* last = pending;
				// Nodes are taken in runs that end at the first node whose field at offset 192 is
				// zero. The next run starts after it.
				while (*(int*)((byte*)last + 192) != 0)
				{
					last = (hhh8851*)*(int*)((byte*)last + 336);
				}
				pending = (hhh8851*)*(int*)((byte*)last + 336);
				// Runs whose last node has a non-zero field at offset 204 are dropped from the
				// rebuilt list. When the last node has a partner at offset 208, the run is stored
				// as just the partner followed by the last node. Each kept run is pushed to the
				// front of the list, so the runs end up in reverse order.
				if (*(int*)((byte*)last + 204) == 0)
				{
					hhh8851* partner = (hhh8851*)*(int*)((byte*)last + 208);
					if (partner != null)
					{
						first = partner;
						*(int*)((byte*)partner + 336) = (int)last;
					}
					*(int*)((byte*)last + 336) = *(int*)((byte*)domain + 564);
					*(int*)((byte*)domain + 564) = (int)first;
				}
			}
			// Nodes are numbered in descending order from the count at offset 568, starting at the
			// new head.
			uint number = (uint)*(int*)((byte*)domain + 568);
			for (hhh8851* node = (hhh8851*)*(int*)((byte*)domain + 564); node != null; node = (hhh8851*)*(int*)((byte*)node + 336))
			{
				*(int*)((byte*)node + 12) = (int)number;
				number--;
			}
			uint count = 0U;
			hhh12146* table = (hhh12146*)*(int*)((byte*)domain + 24);
			*(int*)((byte*)domain + 24) = 0;
			// The table list is reversed through its link at offset 64. Each table is numbered in
			// the order it is taken off the old list, so tables A, B, C become the list C, B, A
			// numbered 3, 2, 1.
			while (table != null)
			{
				hhh12146* current = table;
				int* link = (int*)((byte*)current + 64);
				table = (hhh12146*)*link;
				*link = *(int*)((byte*)domain + 24);
				*(int*)((byte*)domain + 24) = (int)current;
				count++;
				*(int*)current = (int)count;
			}
		}

		internal static unsafe hhh14831 dyj(hhh17010* domain, _iobuf* file)
		{
			for (hhh8851* node = (hhh8851*)*(int*)((byte*)domain + 564); node != null; node = (hhh8851*)*(int*)((byte*)node + 336))
			{
				// Only nodes with a non-negative field at offset 8 that hhh15367 accepts are
				// written. The first failure of dyk stops the loop.
				if (*(int*)((byte*)node + 8) >= 0 && Module1.hhh15367(node) != 0 && Module1.dyk(node, file) != StatusOk)
				{
					return Module1.hhh14815();
				}
			}
			return StatusOk;
		}

		internal static unsafe hhh8851** hhh6856(hhh17010* domain)
		{
			return Module1.hhh15783(domain, 0U);
		}

		internal static unsafe hhh14831 hhh15502(hhh8851* node, uint input, double* alpha, double* beta, double* gamma, double* delta)
		{
			return Module1.hhh7303(node, input, 0U, alpha, beta, gamma, delta);
		}

		internal static unsafe hhh14831 hhh6012(hhh14451* w_class, sbyte* name)
		{
			hhh14831 status = (w_class != null && name != null) ? StatusOk : StatusUsage;
			if (Module1.hhh5845(status) != StatusOk)
			{
				return StatusUsage;
			}
			// The lookup goes through the collection at offset 1704. A match that is this same
			// object means the name is already set and nothing changes; a match on another object
			// is a duplicate.
			hhh14451* existing = Module1.hhh12401(*(int*)((byte*)w_class + 1704), name);
			if (existing != null)
			{
				if (existing != w_class)
				{
					return Module1.hhh5845(StatusDuplicateName);
				}
				return StatusOk;
			}
			if (Module1.hhh16441(name, 0) != StatusOk)
			{
				return Module1.hhh14815();
			}
			// The old name at offset 1708 is freed only after the new one is validated and copied,
			// so a failure leaves the old name in place.
			sbyte* copy = Module1.hhh13183(name);
			if (copy == null)
			{
				return Module1.hhh14815();
			}
			Module1.free((void*)*(int*)((byte*)w_class + 1708));
			*(int*)((byte*)w_class + 1708) = (int)copy;
			return StatusOk;
		}

		internal static unsafe hhh14831 hhh13014(hhh8851* node, hhh13137 category, hhh9736 subtype)
		{
			hhh14831 status;
			// Only a node whose fields at offsets 8, 192 and 204 are all zero can be edited.
			if (node != null && *(int*)((byte*)node + 8) == 0 && *(int*)((byte*)node + 192) == 0 && *(int*)((byte*)node + 204) == 0)
			{
				status = StatusOk;
			}
			else
			{
				status = StatusUsage;
			}
			if (Module1.hhh5845(status) != StatusOk)
			{
				return StatusUsage;
			}
			int oldCategory = *(int*)((byte*)node + 4);
			bool categoryChanged = oldCategory != (int)category;
			bool subtypeChanged = *(int*)((byte*)node + 296) != (int)subtype;
			if (!categoryChanged && !subtypeChanged)
			{
				return StatusOk;
			}
			hhh17010* domain = (hhh17010*)*(int*)node;
			if (categoryChanged)
			{
				// A category change is refused for a locked node, or when any of the fields at
				// offsets 56, 160 or 164 is non-zero.
				if (oldCategory == CategoryLocked || *(int*)((byte*)node + 56) != 0 || *(int*)((byte*)node + 160) != 0 || *(int*)((byte*)node + 164) != 0)
				{
					return Module1.hhh5845(StatusUsage);
				}
				if (category == CategoryDecision)
				{
					// Changing to a decision category is refused while the count at offset 576 is
					// non-zero. It is also refused when offset 592 is non-zero, the counts at 584
					// and 588 sum to zero and hhh10676 returns zero.
					if ((uint)*(int*)((byte*)domain + 576) > 0U)
					{
						return Module1.hhh5845(StatusUnsupportedChange);
					}
					if ((uint)*(int*)((byte*)domain + 592) > 0U && *(int*)((byte*)domain + 588) + *(int*)((byte*)domain + 584) == 0 && Module1.hhh10676(domain) == 0)
					{
						return Module1.hhh5845(StatusInvalidStructure);
					}
				}
				else if (category != CategoryChance)
				{
					return Module1.hhh5845(StatusUsage);
				}
			}
			if (subtypeChanged)
			{
				switch (subtype)
				{
				case SubtypeLabeled:
				case SubtypeNumbered:
				case SubtypeInterval:
					break;
				case SubtypeBoolean:
					// The boolean subtype is accepted only for a node with exactly two states.
					if (*(int*)((byte*)node + 256) == 2)
					{
						break;
					}
					return Module1.hhh5845(StatusUsage);
				default:
					return Module1.hhh5845(StatusUsage);
				}
			}
			// Every check above runs before anything is changed, so a refused call leaves the node
			// and domain untouched. The counters at offsets 580 and 584 move by one in opposite
			// directions.
			if (categoryChanged)
			{
				if (category == CategoryChance)
				{
					*(int*)((byte*)domain + 580) += 1;
					*(int*)((byte*)domain + 584) -= 1;
				}
				else
				{
					*(int*)((byte*)domain + 580) -= 1;
					*(int*)((byte*)domain + 584) += 1;
				}
				// A non-negative marker at offset 728 or 732 means per-node buffers exist. Those
				// buffers are freed on every node and the marker is set to -1, because a category
				// change makes them out of date.
				if (*(int*)((byte*)domain + 728) >= 0)
				{
					for (hhh8851* other = (hhh8851*)*(int*)((byte*)domain + 564); other != null; other = (hhh8851*)*(int*)((byte*)other + 336))
					{
						void* buffer = (void*)*(int*)((byte*)other + 136);
						if (buffer != null)
						{
							Module1.free(buffer);
							*(int*)((byte*)other + 136) = 0;
						}
					}
					*(int*)((byte*)domain + 728) = -1;
				}
				if (*(int*)((byte*)domain + 732) >= 0)
				{
					for (hhh8851* other = (hhh8851*)*(int*)((byte*)domain + 564); other != null; other = (hhh8851*)*(int*)((byte*)other + 336))
					{
						void* buffer = (void*)*(int*)((byte*)other + 140);
						if (buffer != null)
						{
							Module1.free(buffer);
							*(int*)((byte*)other + 140) = 0;
						}
					}
					*(int*)((byte*)domain + 732) = -1;
				}
				Module1.hhh11290(domain);
				*(int*)((byte*)node + 4) = (int)category;
			}
			if (subtypeChanged)
			{
				*(int*)((byte*)node + 296) = (int)subtype;
				Module1.hhh6147(node);
			}
			// hhh10607 runs for any change, while hhh6147 runs only when the subtype changed.
			Module1.hhh10607(node);
			return StatusOk;
		}

		internal static unsafe hhh14831 hhh7518(hhh8851* node, hhh9736 subtype)
		{
			if (node != null)
			{
				// Keeps the node's current category, so hhh13014 sees only a subtype change.
				return Module1.hhh13014(node, (hhh13137)(*(int*)((byte*)node + 4)), subtype);
			}
			return Module1.hhh5845(StatusUsage);
		}

		internal static unsafe hhh14831 hhh17094(hhh17010* domain, _iobuf* log_file)
		{
			hhh14831 status = domain == null ? StatusUsage : StatusOk;
			if (Module1.hhh5845(status) != StatusOk)
			{
				return StatusUsage;
			}
			*(int*)((byte*)domain + 560) = (int)log_file;
			return StatusOk;
		}

		internal static unsafe hhh14831 dzk(hhh8851* node, uint n)
		{
			// The node itself is resized first, then each child in the null-terminated list at
			// offset 24. A failure stops the loop with earlier nodes already changed, and the
			// callers' rollback handles that.
			if (Module1.dzn(node, node, n) != StatusOk)
			{
				return Module1.hhh14815();
			}
			hhh8851** children = (hhh8851**)*(int*)((byte*)node + 24);
			if (children != null)
			{
				for (; *children != null; children++)
				{
					if (Module1.dzn(*children, node, n) != StatusOk)
					{
						return Module1.hhh14815();
					}
				}
			}
			return StatusOk;
		}

		internal static unsafe void dzt(hhh17010* domain, uint count)
		{
			// position is the read pointer's index in the 100-value state array plus count. Each
			// full 100 triggers one regeneration with dzs, and the remainder becomes the new
			// index. For index 30 and count 250, position is 280, dzs runs twice and the index
			// becomes 80.
			uint position = (uint)(((*(int*)((byte*)domain + 1640) - (int)domain - 840) >> 3) + (int)count);
			if (position >= 100U)
			{
				uint rounds = position / 100U;
				do
				{
					Module1.dzs(domain);
					position -= 100U;
					rounds--;
				}
				while (rounds > 0U);
			}
			*(int*)((byte*)domain + 1640) = (int)position * 8 + (int)domain + 840;
			*(int*)((byte*)domain + 1644) = 100;
		}

		internal static unsafe double hhh8125(hhh17010* domain)
		{
			hhh14831 status = domain == null ? StatusUsage : StatusOk;
			if (Module1.hhh5845(status) != StatusOk)
			{
				// Returns -1.0 for a null domain instead of calling dzu.
				return -1.0;
			}
			return Module1.dzu(domain);
		}

		internal static unsafe double dzv(hhh17010* domain, double mu, double variance)
		{
			// A zero variance returns mu without calling dzu at all.
			if (variance == 0.0)
			{
				return mu;
			}
			double deviation = Module1.sqrt(variance);
			double value;
			while (true)
			{
				double uniform = Module1.dzu(domain);
				// Non-positive values from dzu are discarded because the acceptance test takes
				// their logarithm. The loop repeats until value squared is at most -4 times the
				// log of that value, and the accepted value is then scaled by the square root of
				// variance and shifted by mu.
				if (uniform > 0.0)
				{
					value = (Module1.dzu(domain) - 0.5) * 1.7155277699214135 / uniform;
					if (value * value <= Module1.log(uniform) * -4.0)
					{
						break;
					}
				}
			}
			return value * deviation + mu;
		}

		internal static unsafe double hhh9670(hhh17010* domain, double mean, double variance)
		{
			// A NaN variance fails the comparison and is rejected like a negative one.
			hhh14831 status = (domain != null && variance >= 0.0) ? StatusOk : StatusUsage;
			if (Module1.hhh5845(status) != StatusOk)
			{
				return -1.0;
			}
			return Module1.dzv(domain, mean, variance);
		}
	}
}
