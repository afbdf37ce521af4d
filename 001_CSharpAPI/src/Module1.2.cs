internal unsafe partial class Module1
{
  /// <summary>
  /// Computes a value by one of two routes chosen by |a|. Below 15, repeated multiplication moves
  /// the argument to a small base point where a rational polynomial is applied. From 15 up to 1000,
  /// an asymptotic series in 1/x² is exponentiated, with a sine-based factor for negative inputs.
  /// |a| ≥ 1000 and several singular cases return 0 instead of a value.
  /// </summary>
  internal static double eiw(double a)
  {
    double factor;
    double shifted;
    double x;
    double invSquare;
    double result;
    uint steps;
    int whole;
    double logGamma;
    uint count;
    double reflection = 0;
    double fraction;
    int intPart;
    double value;
    double ratio;
    if (fabs(a) >= 1000.0) 
      return 0;
    if (fabs(a) < 15.0) 
    {
      factor = 1.0;
      shifted = a;
      // whole is the truncated argument minus one. For a = 4.5 it is 3, so the loop multiplies
      // factor by 3.5, 2.5 and 1.5 (giving 13.125), and the subtraction after the loop leaves
      // shifted at 0.5.
      whole = (int) a - 1;
      if (whole >= 0) 
      {
        count = (uint) whole;
        if ((uint) whole > 0) 
          do 
          {
            shifted = shifted - 1.0;
            factor = shifted * factor;
            count = count - 1;
          }
          while (count > 0);
        shifted = shifted - 1.0;
      }
      else
      {
        factor = a;
        if (a <= 0.0) 
        {
          // For a ≤ 0 the loop climbs upward instead. a = -2.5 gives whole = -3 and steps = 2, so
          // factor goes -2.5 → 3.75 → -1.875; then shifted reaches 0.5 and factor becomes -0.9375.
          steps = (uint) (-1 - whole);
          if (steps > 0) 
            do 
            {
              shifted = shifted + 1.0;
              factor = shifted * factor;
              steps = steps - 1;
            }
            while (steps > 0);
          shifted = shifted + 0.5 + 0.5;
          factor = shifted * factor;
          // A zero product means a was zero or a negative integer, which has no finite result
          // here, so 0 is returned.
          if (factor == 0.0) 
            return 0;
        }
        // Only reached for a < 1. A product this small would make 1/factor huge; when that would
        // exceed double.MaxValue, 0 is returned rather than infinity.
        if (fabs(factor) < 1.0E-30) 
        {
          if (fabs(factor) * double.MaxValue <= 1.0001) 
            return 0;
          return 1.0 / factor;
        }
      }
      // Rational polynomial in shifted, which by now lies in the base interval; at shifted = 0
      // both numerator and denominator equal 1.
      ratio = ((((((shifted * 0.000539637273585445 + 0.0026193926004269) * shifted + 0.020449366759492) * shifted + 0.0730981088720487) * shifted + 0.279648642639792) * shifted + 0.553413866010467) * shifted + 1.0) / ((((((0.00470059485860584 - shifted * 0.000832979206704073) * shifted + 0.022521113103534) * shifted - 0.17045896931336) * shifted - 0.056790276197494) * shifted + 1.13062953091122) * shifted + 1.0);
      // Above 1 the accumulated product multiplies the base value; at or below 1 it divides it.
      // For example, a = 0.5 gives ratio(0.5) / 0.5 with no shifting.
      if (a >= 1.0) 
        value = ratio * factor;
      else
        value = ratio / factor;
      return value;
    }
    x = a;
    if (a <= 0.0) 
    {
      x = -a;
      intPart = (int) x;
      fraction = x - intPart;
      // sin(πf) equals sin(π(1−f)), so folding fractions above 0.9 keeps the same value while
      // using a smaller argument.
      if (fraction > 0.9) 
        fraction = 1.0 - fraction;
      reflection = sin(fraction * 3.141592653589793) / 3.141592653589793;
      // The sign of the reflection term alternates with the integer part. It is exactly zero only
      // when x is a whole number, and then 0 is returned.
      if (intPart % 2 == 0) 
        reflection = -reflection;
      if (reflection == 0.0) 
        return 0;
    }
    invSquare = 1.0 / (x * x);
    logGamma = (eix(x) - 1.0) * (x - 0.5) + (((((invSquare * 0.000820756370353826 - 0.000595156336428591) * invSquare + 0.000793650663183693) * invSquare - 0.00277777777770481) * invSquare + 0.0833333333333333) / x + 0.4189385332046727);
    // Returns 0 when the exponent exceeds 0.99999 times eio(0), so exp below is never evaluated
    // there.
    if (logGamma > eio(0) * 0.99999) 
      return 0;
    shifted = exp(logGamma) * (logGamma - logGamma + 1.0);
    // Negative arguments combine the positive-side result with the reflection term and divide by
    // x.
    if (a < 0.0) 
      result = 1.0 / (shifted * reflection) / x;
    else
      result = shifted;
    return result;
  }

  /// <summary>
  /// Walks from node up the parent chain (pointer at +192), writing a mark into each node's int at
  /// +28; a nonzero mark on entry or on a reached ancestor ends the walk. Nodes passing the +8/+4
  /// test copy their cached sbyte for this index into the mark. A nonnegative cached value ends the
  /// walk, and a zero value also loads the double at +176 from +296 (index 0) or +288 (other). Only
  /// a topmost node with a negative cached value leads into its null-terminated child array at +20,
  /// recursing into each child accepted by hhh12259 for the key at +168.
  /// </summary>
  internal static void ejf(hhh8851* node, int index)
  {
    int* mark;
    hhh8851* parent;
    hhh8851** children;
    int* key;
    int state;
    mark = (int*) ((byte*) node + 28);
    if (*mark != 0) 
      return;
    for (; ; ) 
    {
      parent = *(hhh8851**) ((byte*) node + 192);
      if (*(int*) ((byte*) node + 8) < 0 && *(int*) ((byte*) node + 4) == 5) 
      {
        // A negative cached value becomes the mark too, so the node still counts as visited.
        state = *((sbyte*) node + index + 304);
        *mark = state;
        if (state >= 0) 
        {
          if (state == 0) 
          {
            if (index != 0) 
              *(double*) ((byte*) node + 176) = *(double*) ((byte*) node + 288);
            else
              *(double*) ((byte*) node + 176) = *(double*) ((byte*) node + 296);
          }
          return;
        }
        // Descent into children happens only from a node with no parent; anywhere else a negative
        // cached value just continues the climb.
        if (parent == null) 
          break;
      }
      else
      {
        *mark = -1;
        if (parent == null) 
          return;
      }
      node = parent;
      mark = (int*) ((byte*) node + 28);
      // An ancestor that is already marked was covered by an earlier walk, so the walk stops.
      if (*mark != 0) 
        return;
    }
    children = *(hhh8851***) ((byte*) node + 20);
    if (children == null) 
      return;
    key = (int*) ((byte*) node + 168);
    while (*children != null) 
    {
      if (hhh12259(*key, (uint) *children) != 0) 
        ejf(*children, index);
      children = children + 1;
    }
  }


  /// <summary>
  /// Resets the +28 mark on node and on every ancestor up to the topmost one. If that topmost node
  /// passes the same +8/+4 test ejf uses, the method calls itself on each entry of its
  /// null-terminated child array at +20.
  /// </summary>
  internal static void ejg(hhh8851* node)
  {
    hhh8851** children;
    *(int*) ((byte*) node + 28) = 0;
    while (*(hhh8851**) ((byte*) node + 192) != null) 
    {
      node = *(hhh8851**) ((byte*) node + 192);
      *(int*) ((byte*) node + 28) = 0;
    }
    if (*(int*) ((byte*) node + 8) < 0 && *(int*) ((byte*) node + 4) == 5) 
    {
      children = *(hhh8851***) ((byte*) node + 20);
      if (children != null) 
        while (*children != null) 
        {
          ejg(*children);
          children = children + 1;
        }
    }
  }


  /// <summary>
  /// Returns the cached sbyte at +304+index when it is nonnegative. Otherwise ejf marks the nodes,
  /// eiy computes the result while those marks are in place, and ejg clears them, so eiy must run
  /// between the two.
  /// </summary>
  internal static hhh14831 ejh(hhh8851* node, int index)
  {
    sbyte state;
    hhh14831 result;
    state = *((sbyte*) node + index + 304);
    if (state >= 0) 
      return hhh5845((hhh14831) state);
    ejf(node, index);
    result = eiy(node, index);
    ejg(node);
    return result;
  }


  /// <summary>
  /// Behaves like ejh, except that a TRUE outcome is reported as DEAD through hhh5845; every other
  /// status passes through unchanged.
  /// </summary>
  internal static hhh14831 hhh10608(hhh8851* node, int index)
  {
    hhh14831 status;
    hhh14831 result;
    status = ejh(node, index);
    if (status == hhh14831.TRUE) 
      result = hhh5845(hhh14831.DEAD);
    else
      result = status;
    return result;
  }


  /// <summary>
  /// Reads a pointer array from cc's first field and, starting at slot index (4-byte slots, hence
  /// index&lt;&lt;2), calls hhh10595 on each entry until a null one. A null array skips the loop,
  /// and the final hhh5845(FALSE) result is discarded.
  /// </summary>
  internal static void hhh11988(hhh12628* cc, uint index)
  {
    byte* list;
    hhh14451** item;
    list = *(byte**) cc;
    if (list != null) 
    {
      item = (hhh14451**) (list + (index << 2));
      while (*item != null) 
      {
        hhh10595(*item);
        item = item + 1;
      }
    }
    hhh5845(hhh14831.FALSE);
  }

  /// <summary>
  /// Sets cfj to positive infinity; ejj then copies cfj into cfl, so cfl receives infinity only if
  /// eji ran first. Each later pair, from ejk/ejl to elc/eld, keeps the same set-then-copy order.
  /// </summary>
  internal static void eji()
  {
    cfj = double.PositiveInfinity;
  }

  internal static void ejj()
  {
    cfl = cfj;
  }


  /// <summary>
  /// Counts entries before the first null. A null or empty array gives 0, and [A, B, null] gives 2.
  /// </summary>
  internal static uint hhh7618(hhh12146** tables)
  {
    uint count;
    count = 0;
    if (tables != null) 
      if (*tables != null) 
        do 
        {
          count = count + 1;
        }
        while (*(tables + count) != null);
    return count;
  }

  internal static void ejk()
  {
    cfn = double.PositiveInfinity;
  }

  internal static void ejl()
  {
    cfp = cfn;
  }


  internal static double hhh13144(hhh12146* table, uint i, hhh8851* node)
  {
    return hhh6834(table, i, node, node);
  }

  internal static void ejn()
  {
    cfr = double.PositiveInfinity;
  }

  internal static void ejo()
  {
    cft = cfr;
  }


  /// <summary>
  /// A null table yields TRUE, which goes through hhh5845. Only a FALSE result lets the child array
  /// pointer at +20 be read; otherwise null is returned.
  /// </summary>
  internal static hhh8851** hhh12356(hhh12146* table)
  {
    hhh14831 status;
    if (table == null) 
      status = hhh14831.TRUE;
    else
      status = hhh14831.FALSE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return null;
    return *(hhh8851***) ((byte*) table + 20);
  }

  internal static void ejp()
  {
    cfv = double.PositiveInfinity;
  }

  internal static void ejq()
  {
    cfx = cfv;
  }


  /// <summary>
  /// Clears the int at +12 while hhh11008 builds the copy, then restores it on table before
  /// checking the result, so the original keeps its value even when copying fails. A successful
  /// copy receives the same value.
  /// </summary>
  internal static hhh12146* ejr(hhh12146* table, hhh8851** nodes)
  {
    hhh10470 saved;
    hhh12146* copy;
    saved = (hhh10470) *(int*) ((byte*) table + 12);
    *(int*) ((byte*) table + 12) = 0;
    copy = hhh11008(table, nodes, hhh16835.TWOCUT, hhh16137.VERTEX_III, 0);
    *(int*) ((byte*) table + 12) = (int) saved;
    if (copy == null) 
      return null;
    *(int*) ((byte*) copy + 12) = (int) saved;
    return copy;
  }


  /// <summary>
  /// Copies (count at +28 + count at +24) four-byte entries from t's array at +20 into table's
  /// array, which must already be that large. The copy runs while t is intact, before t goes to
  /// hhh12839 and hhh14751.
  /// </summary>
  internal static void ejs(hhh12146* table, hhh12146* t)
  {
    memcpy(*(void**) ((byte*) table + 20), *(void**) ((byte*) t + 20), (*(uint*) ((byte*) table + 28) + *(uint*) ((byte*) table + 24)) << 2);
    hhh12839(table, t);
    hhh14751(t);
  }

  internal static void ejt()
  {
    cfz = double.PositiveInfinity;
  }

  internal static void eju()
  {
    cgb = cfz;
  }


  /// <summary>
  /// A null table returns 0xFFFFFFFF. A stored value of -1 raises SIZE through hhh5845 but is still
  /// returned, read as 0xFFFFFFFF.
  /// </summary>
  internal static uint hhh14595(hhh12146* table)
  {
    hhh14831 status;
    if (table == null) 
      status = hhh14831.TRUE;
    else
      status = hhh14831.FALSE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return 4294967295;
    if (*(int*) ((byte*) table + 32) == -1) 
      hhh5845(hhh14831.SIZE);
    return *(uint*) ((byte*) table + 32);
  }


  /// <summary>
  /// Multiplies the uints at +32 and +36, saturating at 0xFFFFFFFF instead of wrapping. Size 4 and
  /// count 3 give 12, while size 65536 and count 65536 exceed 0xFFFFFFFF/65536 = 65535 and
  /// saturate. A saturated or exactly maximal product also raises SIZE.
  /// </summary>
  internal static uint hhh10148(hhh12146* table)
  {
    hhh14831 status;
    uint count;
    uint product;
    uint size;
    if (table == null) 
      status = hhh14831.TRUE;
    else
      status = hhh14831.FALSE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return 4294967295;
    count = *(uint*) ((byte*) table + 36);
    size = *(uint*) ((byte*) table + 32);
    if (count > 4294967295 / size) 
      product = 4294967295;
    else
      product = size * count;
    if (product == 4294967295) 
      hhh5845(hhh14831.SIZE);
    return product;
  }

  internal static void ejv()
  {
    cgd = double.PositiveInfinity;
  }

  internal static void ejw()
  {
    cgf = cgd;
  }

  internal static void ejx()
  {
    cgh = double.PositiveInfinity;
  }

  internal static void ejy()
  {
    cgj = cgh;
  }

  internal static void ejz()
  {
    cgl = double.PositiveInfinity;
  }

  internal static void eka()
  {
    cgn = cgl;
  }


  /// <summary>
  /// Calls hhh13665(a, 0) only when the node stored at +8 points back to this same table through
  /// its +52 field. A null node or a different back pointer does nothing.
  /// </summary>
  internal static void hhh16842(hhh12146* table)
  {
    hhh8851* a;
    a = *(hhh8851**) ((byte*) table + 8);
    if (a != null) 
    {
      if (table == *(hhh12146**) ((byte*) a + 52)) 
      {
        hhh13665(a, 0);
      }
    }
  }


  /// <summary>
  /// Starts a fresh deflate block by clearing the two-byte frequency at the start of each four-byte
  /// tree entry: 286 entries from +148, 30 from +2440 and 19 from +2684, matching the
  /// literal/length, distance and bit-length alphabets. Offset +1172 is 148 + 256·4, entry 256 of
  /// the first table, which is set to 1; four int counters are zeroed.
  /// </summary>
  internal static void eko(internal_state* s)
  {
    byte* p;
    uint count;
    p = (byte*) s + 148;
    count = 286;
    do 
    {
      *(short*) p = 0;
      p = p + 4;
      count = count - 1;
    }
    while (count > 0);
    p = (byte*) s + 2440;
    count = 30;
    do 
    {
      *(short*) p = 0;
      p = p + 4;
      count = count - 1;
    }
    while (count > 0);
    p = (byte*) s + 2684;
    count = 19;
    do 
    {
      *(short*) p = 0;
      p = p + 4;
      count = count - 1;
    }
    while (count > 0);
    *(short*) ((byte*) s + 1172) = 1;
    *(int*) ((byte*) s + 5804) = 0;
    *(int*) ((byte*) s + 5800) = 0;
    *(int*) ((byte*) s + 5808) = 0;
    *(int*) ((byte*) s + 5792) = 0;
  }


  /// <summary>
  /// Sifts heap slot k down in a 1-based heap of tree indices (ints at +2908, length at +5200),
  /// where j = 2k is the left child. Nodes are ordered by frequency in tree, with ties broken by
  /// the depth bytes at +5208, smaller first.
  /// </summary>
  internal static void ekp(internal_state* s, ct_data_s* tree, int k)
  {
    byte* heap;
    int v;
    int j;
    int heapLength;
    int child;
    heap = (byte*) s + 2908;
    v = *(int*) (heap + (k << 2));
    j = k << 1;
    heapLength = *(int*) ((byte*) s + 5200);
    if (j <= heapLength) 
    {
      ushort nodeFrequency;
      ushort childFrequency;
      ushort rightFrequency;
      ushort leftFrequency;
      int left;
      int right;
      ushort* frequency;
      byte* depth;
      frequency = (ushort*) ((byte*) tree + (v << 2));
      depth = (byte*) s + 5208;
      do 
      {
        // When a right sibling exists, j moves to it if it is smaller, and the right child also
        // wins exact ties of frequency and depth.
        if (j < heapLength) 
        {
          right = *(int*) (heap + (j << 2) + 4);
          left = *(int*) (heap + (j << 2));
          rightFrequency = *(ushort*) ((byte*) tree + (right << 2));
          leftFrequency = *(ushort*) ((byte*) tree + (left << 2));
          if (rightFrequency < leftFrequency || rightFrequency == leftFrequency && depth[right] <= depth[left]) 
            j = j + 1;
        }
        child = *(int*) (heap + (j << 2));
        nodeFrequency = *frequency;
        childFrequency = *(ushort*) ((byte*) tree + (child << 2));
        // Stops once v is no larger than the chosen child, leaving the hole at k for v. Otherwise
        // the child moves up and the search continues at 2j.
        if (nodeFrequency < childFrequency || nodeFrequency == childFrequency && depth[v] <= depth[child]) 
          break;
        *(int*) (heap + (k << 2)) = child;
        k = j;
        j = j << 1;
        heapLength = *(int*) ((byte*) s + 5200);
      }
      while (j <= heapLength);
    }
    *(int*) (heap + (k << 2)) = v;
  }


  /// <summary>
  /// Tallies how the code lengths of tree[0..max_code] would be run-length coded, adding to the
  /// bit-length frequencies at +2684. Counters +2748, +2752 and +2756 are entries 16, 17 and 18 of
  /// that table (2684 + 16·4 and so on). They count repeats of a nonzero length, zero runs of 3–10
  /// and zero runs of 11–138.
  /// </summary>
  internal static void ekt(internal_state* s, ct_data_s* tree, int max_code)
  {
    int curlen;
    int count;
    int nextlen;
    int minCount;
    int maxCount;
    uint remaining;
    byte* length;
    byte* blTree;
    int prevlen;
    prevlen = -1;
    nextlen = *(ushort*) ((byte*) tree + 2);
    count = 0;
    maxCount = 7;
    minCount = 4;
    if (nextlen == 0) 
    {
      maxCount = 138;
      minCount = 3;
    }
    *(ushort*) ((byte*) tree + (max_code << 2) + 6) = 65535;
    if (0 <= max_code) 
    {
      length = (byte*) tree + 6;
      blTree = (byte*) s + 2684;
      remaining = (uint) (max_code + 1);
      do 
      {
        curlen = nextlen;
        nextlen = *(ushort*) length;
        count = count + 1;
        // A run ends when it reaches maxCount or the next length differs. For example, twelve
        // zeros give count 12 ≥ minCount 3 with curlen 0 and count > 10, so the +2756 counter
        // rises once.
        if (count >= maxCount || curlen != nextlen) 
        {
          if (count < minCount) 
            *(ushort*) (blTree + (curlen << 2)) = (ushort) (*(ushort*) (blTree + (curlen << 2)) + count);
          else if (curlen != 0) 
          {
            // A nonzero run of a new length counts that length once before the repeat code.
            if (curlen != prevlen) 
              *(ushort*) (blTree + (curlen << 2)) = (ushort) (*(ushort*) (blTree + (curlen << 2)) + 1);
            *(ushort*) ((byte*) s + 2748) = (ushort) (*(ushort*) ((byte*) s + 2748) + 1);
          }
          else if (count <= 10) 
            *(ushort*) ((byte*) s + 2752) = (ushort) (*(ushort*) ((byte*) s + 2752) + 1);
          else
            *(ushort*) ((byte*) s + 2756) = (ushort) (*(ushort*) ((byte*) s + 2756) + 1);
          count = 0;
          prevlen = curlen;
          // Limits for the next run depend on what follows: zeros allow up to 138, an unchanged
          // length allows 6, and a change allows 7 with a minimum of 4.
          if (nextlen == 0) 
          {
            maxCount = 138;
            minCount = 3;
          }
          else if (curlen == nextlen) 
          {
            maxCount = 6;
            minCount = 3;
          }
          else
          {
            maxCount = 7;
            minCount = 4;
          }
        }
        length = length + 4;
        remaining = remaining - 1;
      }
      while (remaining > 0);
    }
  }

  internal static void elc()
  {
    cja = double.PositiveInfinity;
  }

  internal static void eld()
  {
    cjc = cja;
  }


  /// <summary>
  /// Returns the product of s1 and s2, or 0xFFFFFFFF when it would overflow. s1 = 0 gives 0, and
  /// 65536 × 65536 gives 0xFFFFFFFF.
  /// </summary>
  internal static uint ele(uint s1, uint s2)
  {
    int i;
    if (s1 != 0 && s2 > 4294967295 / s1) 
      i = -1;
    else
      i = (int) (s1 * s2);
    return (uint) i;
  }


  /// <summary>
  /// Returns 1 if every pointer of null-terminated L1 also appears in L2, with both lists sorted by
  /// ascending address. L2 is scanned only forward, and running out or passing a larger address
  /// returns 0. An empty L1 gives 1.
  /// </summary>
  internal static int elg(hhh14957** L1, hhh14957** L2)
  {
    hhh14957* candidate;
    hhh14957* wanted;
    wanted = *L1;
    while (wanted != null) 
    {
      candidate = *L2;
      while (candidate != wanted) 
      {
        if (candidate == null || wanted < candidate) 
          return 0;
        L2 = L2 + 1;
        candidate = *L2;
      }
      L1 = L1 + 1;
      L2 = L2 + 1;
      wanted = *L1;
    }
    return 1;
  }


  /// <summary>
  /// A null order frees and clears the stored list at +660. Otherwise the order must pass hhh14982
  /// and be copied by hhh7316. The old list is freed only after the copy exists, so a failed call
  /// leaves it in place.
  /// </summary>
  internal static hhh14831 hhh9085(hhh17010* domain, hhh8851** order)
  {
    hhh14831 status;
    hhh8851** copy;
    if (domain == null) 
      status = hhh14831.TRUE;
    else
      status = hhh14831.FALSE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return hhh14831.TRUE;
    if (order == null) 
    {
      if (*(void**) ((byte*) domain + 660) != null) 
      {
        free(*(void**) ((byte*) domain + 660));
        *(void**) ((byte*) domain + 660) = null;
      }
    }
    else
    {
      if (hhh14982(domain, order, 0) != 0) 
        return hhh14815();
      copy = hhh7316(order);
      if (copy == null) 
        return hhh14815();
      free(*(void**) ((byte*) domain + 660));
      *(hhh8851***) ((byte*) domain + 660) = copy;
    }
    return hhh14831.FALSE;
  }


  /// <summary>
  /// Uses the same replace-or-clear pattern for +664, but the domain's int at +20 must be 0 and the
  /// list must pass hhh9370 and emc. A rejected list returns TRUE via hhh5845.
  /// </summary>
  internal static hhh14831 hhh13330(hhh17010* domain, hhh8851** nodes)
  {
    hhh14831 status;
    hhh8851** copy;
    if (domain != null && *(int*) ((byte*) domain + 20) == 0) 
      status = hhh14831.FALSE;
    else
      status = hhh14831.TRUE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return hhh14831.TRUE;
    if (nodes == null) 
    {
      if (*(void**) ((byte*) domain + 664) != null) 
      {
        free(*(void**) ((byte*) domain + 664));
        *(void**) ((byte*) domain + 664) = null;
      }
    }
    else
    {
      if (hhh9370(domain, nodes) == 0 || emc(nodes) == 0) 
        return hhh5845(hhh14831.TRUE);
      copy = hhh7316(nodes);
      if (copy == null) 
        return hhh14815();
      free(*(void**) ((byte*) domain + 664));
      *(hhh8851***) ((byte*) domain + 664) = copy;
    }
    return hhh14831.FALSE;
  }


  /// <summary>
  /// Merges two address-sorted, null-terminated lists into L3, writing a shared pointer once. L1 =
  /// [a, c] and L2 = [b, c] with a &lt; b &lt; c give [a, b, c, null]. L3 needs room for both
  /// lengths plus the terminator.
  /// </summary>
  internal static void emd(hhh14957** L1, hhh14957** L2, hhh14957** L3)
  {
    hhh14957* first;
    hhh14957* second;
    hhh14957** rest;
    hhh14957* item;
    for (; ; ) 
    {
      first = *L1;
      while (first == *L2) 
      {
        *L3 = first;
        if (first == null) 
          return;
        L1 = L1 + 1;
        L2 = L2 + 1;
        L3 = L3 + 1;
        first = *L1;
      }
      // Once one list ends, the loop below copies the rest of the other, including its null.
      if (first == null) 
      {
        rest = L2;
        break;
      }
      second = *L2;
      if (second == null) 
      {
        rest = L1;
        break;
      }
      if (first < second) 
      {
        *L3 = first;
        L1 = L1 + 1;
      }
      else
      {
        *L3 = second;
        L2 = L2 + 1;
      }
      L3 = L3 + 1;
    }
    do 
    {
      item = *rest;
      *L3 = item;
      rest = rest + 1;
      L3 = L3 + 1;
    }
    while (item != null);
  }


  /// <summary>
  /// Intersects two address-sorted lists in place, writing common pointers back into L1 and ending
  /// with null: [a, b, c] and [b, c, d] leave [b, c, null]. target never moves ahead of L1, so no
  /// entry is overwritten before it is read.
  /// </summary>
  internal static void eme(hhh14957** L1, hhh14957** L2)
  {
    hhh14957* second;
    hhh14957** target;
    hhh14957* first;
    target = L1;
    for (; ; ) 
    {
      second = *L2;
      while (*L1 == second) 
      {
        *target = second;
        if (second == null) 
          return;
        L1 = L1 + 1;
        L2 = L2 + 1;
        target = target + 1;
        second = *L2;
      }
      first = *L1;
      if (first == null) 
        break;
      second = *L2;
      if (second == null) 
        break;
      if (first < second) 
        L1 = L1 + 1;
      else
        L2 = L2 + 1;
    }
    *target = null;
  }


  /// <summary>
  /// Returns w for n = 0, otherwise w × ((n+3)·n/2 + 1). For example, n = 1 gives 3w and n = 2
  /// gives 6w.
  /// </summary>
  internal static double emg(double w, uint n)
  {
    if (n == 0) 
      return w;
    return (((n + 3) * n >> 1) + 1) * w;
  }


  /// <summary>
  /// Passes L's first element and the rest of L to emh.
  /// </summary>
  internal static double emi(hhh14957** L)
  {
    return emh(*L, L + 1);
  }


  /// <summary>
  /// Allocates a 28-byte record holding graph at +0 and a 768-byte entry array at +4, room for 32
  /// entries of 24 bytes; 32 is stored as the capacity at +16 and the count at +8 starts at 0. If
  /// the array allocation fails, the record is freed and null is returned.
  /// </summary>
  internal static hhh17438* emn(fragment_structure* graph)
  {
    hhh17438* c;
    void* m;
    c = (hhh17438*) hhh15446(28);
    if (c == null) return null;
    *(fragment_structure**) c = graph;
    *(int*) ((byte*) c + 12) = 0;
    *(int*) ((byte*) c + 8) = 0;
    *(int*) ((byte*) c + 16) = 32;
    m = hhh15446(768);
    *(void**) ((byte*) c + 4) = m;
    if (m == null) 
    {
      free(c);
      return null;
    }
    *(int*) m = 0;
    *(int*) ((byte*) c + 24) = 0;
    return c;
  }


  /// <summary>
  /// Trial-division check: an even n passes only when it is 2, and an odd n is tested against odd
  /// divisors from 3 up to its square root. 21 fails at 3, 25 fails at 5, and 13 passes.
  /// </summary>
  internal static int emo(uint n)
  {
    uint limit;
    uint i;
    if ((n & 1) == 0) 
    {
      return n == 2 ? 1 : 0;
    }
    else
    {
      limit = (uint) sqrt(n);
      i = 3;
      if (3 <= limit) 
        do 
        {
          if (n % i == 0) 
            return 0;
          i = i + 2;
        }
        while (i <= limit);
      return 1;
    }
  }


  /// <summary>
  /// Releases a collection, processing entries from last to first. Each entry's parts are released
  /// by enb, and its list at +0 is freed only while the int at +24 is 0. Then the entry array, the
  /// +24 field, the graph (via hhh10855) and the record are freed; a null collection does nothing.
  /// </summary>
  internal static void emq(hhh17438* collection)
  {
    byte* entries;
    uint count;
    hhh8357* S;
    if (collection != null) 
    {
      entries = *(byte**) ((byte*) collection + 4);
      if (entries != null) 
      {
        count = *(uint*) ((byte*) collection + 8);
        S = (hhh8357*) (entries + count * 24);
        while (count > 0) 
        {
          S = (hhh8357*) ((byte*) S - 24);
          enb(*(fragment_structure***) ((byte*) S + 12), S);
          if (*(int*) ((byte*) collection + 24) == 0) 
            free(*(void**) S);
          count = count - 1;
        }
        free(*(void**) ((byte*) collection + 4));
      }
      free(*(void**) ((byte*) collection + 24));
      hhh10855(*(fragment_structure**) collection);
      free(collection);
    }
  }


  /// <summary>
  /// Releases every collection in a null-terminated array with emq, then frees the array itself.
  /// </summary>
  internal static void emr(hhh17438** list)
  {
    hhh17438** item;
    if (list != null) 
    {
      item = list;
      while (*item != null) 
      {
        emq(*item);
        item = item + 1;
      }
      free(list);
    }
  }


  /// <summary>
  /// Swaps the list (+0) and double (+16) of entries i1 and i2. Entry b's +4 field heads hash
  /// bucket b, and +8 links to the next entry in the chain. If both lists hash via emw to the same
  /// bucket, the chain positions stay valid. Otherwise the next links are swapped, and each
  /// bucket's head or predecessor is redirected to the entry now holding its list, so pS1 must
  /// already sit in bucket1's chain.
  /// </summary>
  internal static void emt(hhh17438* collection, uint i1, uint i2)
  {
    byte* entries;
    hhh8357* pS1;
    hhh8357* pS0;
    hhh8357** head;
    hhh8357* scan;
    hhh8357* next;
    hhh14957** L1;
    hhh14957** L0;
    double d;
    uint bucket1;
    uint bucket0;
    if (i1 != i2) 
    {
      entries = *(byte**) ((byte*) collection + 4);
      pS1 = (hhh8357*) (entries + i1 * 24);
      pS0 = (hhh8357*) (entries + i2 * 24);
      L1 = *(hhh14957***) pS1;
      L0 = *(hhh14957***) pS0;
      d = *(double*) ((byte*) pS1 + 16);
      *(hhh14957***) pS1 = L0;
      *(hhh14957***) pS0 = L1;
      *(double*) ((byte*) pS1 + 16) = *(double*) ((byte*) pS0 + 16);
      *(double*) ((byte*) pS0 + 16) = d;
      bucket1 = emw(collection, L1);
      bucket0 = emw(collection, L0);
      if (bucket1 != bucket0) 
      {
        next = *(hhh8357**) ((byte*) pS1 + 8);
        *(hhh8357**) ((byte*) pS1 + 8) = *(hhh8357**) ((byte*) pS0 + 8);
        *(hhh8357**) ((byte*) pS0 + 8) = next;
        head = (hhh8357**) (entries + bucket1 * 24 + 4);
        if (*head == pS1) 
        {
          *head = pS0;
        }
        else
        {
          scan = *head;
          while (*(hhh8357**) ((byte*) scan + 8) != pS1) 
            scan = *(hhh8357**) ((byte*) scan + 8);
          *(hhh8357**) ((byte*) scan + 8) = pS0;
        }
        head = (hhh8357**) (entries + bucket0 * 24 + 4);
        if (*head == pS0) 
        {
          *head = pS1;
        }
        else
        {
          scan = *head;
          while (*(hhh8357**) ((byte*) scan + 8) != pS0) 
            scan = *(hhh8357**) ((byte*) scan + 8);
          *(hhh8357**) ((byte*) scan + 8) = pS1;
        }
      }
    }
  }


  /// <summary>
  /// Stores count at +668, and a null domain returns TRUE through hhh5845. hhh7858 reads the value
  /// back, returning -1 for a null domain.
  /// </summary>
  internal static hhh14831 hhh8853(hhh17010* domain, uint count)
  {
    hhh14831 status;
    if (domain == null) 
      status = hhh14831.TRUE;
    else
      status = hhh14831.FALSE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return hhh14831.TRUE;
    *(uint*) ((byte*) domain + 668) = count;
    return hhh14831.FALSE;
  }


  internal static int hhh7858(hhh17010* domain)
  {
    hhh14831 status;
    if (domain == null) 
      status = hhh14831.TRUE;
    else
      status = hhh14831.FALSE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return -1;
    return *(int*) ((byte*) domain + 668);
  }


  /// <summary>
  /// Provides the same setter-and-getter pair for +672 with hhh15590.
  /// </summary>
  internal static hhh14831 hhh12404(hhh17010* domain, uint size)
  {
    hhh14831 status;
    if (domain == null) 
      status = hhh14831.TRUE;
    else
      status = hhh14831.FALSE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return hhh14831.TRUE;
    *(uint*) ((byte*) domain + 672) = size;
    return hhh14831.FALSE;
  }


  internal static int hhh15590(hhh17010* domain)
  {
    hhh14831 status;
    if (domain == null) 
      status = hhh14831.TRUE;
    else
      status = hhh14831.FALSE;
    if (hhh5845(status) != hhh14831.FALSE) 
      return -1;
    return *(int*) ((byte*) domain + 672);
  }


  /// <summary>
  /// Doubles the capacity at +16 and resizes the entry array with hhh10158. Above 178956970 entries
  /// the byte count (×24) would overflow, so 0xFFFFFFFF is requested instead; 178956970 × 24 =
  /// 4294967280 still fits. On failure, the old array and capacity are left unchanged.
  /// </summary>
  internal static hhh14831 emy(hhh17438* collection)
  {
    uint bytes;
    uint capacity;
    hhh8357* S;
    capacity = (uint) (*(int*) ((byte*) collection + 16) << 1);
    if (capacity > 178956970) 
      bytes = 4294967295;
    else
      bytes = capacity * 24;
    S = (hhh8357*) hhh10158(*(void**) ((byte*) collection + 4), bytes);
    if (S == null) return hhh14815();
    *(hhh8357**) ((byte*) collection + 4) = S;
    *(uint*) ((byte*) collection + 16) = capacity;
    return hhh14831.FALSE;
  }


  /// <summary>
  /// Counts entries before the first null; a null or empty array gives 0.
  /// </summary>
  internal static uint enk(hhh8357** separators)
  {
    uint count;
    count = 0;
    if (separators != null) 
      if (*separators != null) 
        do 
        {
          count = count + 1;
        }
        while (*(separators + count) != null);
    return count;
  }


  /// <summary>
  /// Returns 1 for 0 and for powers of two from 4 upward. 4 and 8 pass, while 1, 2, 3 and 6 fail
  /// because u starts at 4 and doubles past them.
  /// </summary>
  internal static int enl(uint current_length)
  {
    uint u;
    if (current_length != 0) 
    {
      u = 4;
      if (4 < current_length) 
        do 
        {
          u = u << 1;
        }
        while (u < current_length);
      return u == current_length ? 1 : 0;
    }
    return 1;
  }


  /// <summary>
  /// Returns 1 when every clique in the null-terminated list at +16 has a size (hhh13703) equal to
  /// the int at +4 minus one; an empty list also returns 1.
  /// </summary>
  internal static int enm(fragment_structure* fragment)
  {
    hhh14957*** cliques;
    uint expected;
    expected = (uint) (*(int*) ((byte*) fragment + 4) - 1);
    cliques = *(hhh14957****) ((byte*) fragment + 16);
    while (*cliques != null) 
    {
      if (hhh13703(*cliques) != expected) 
        return 0;
      cliques = cliques + 1;
    }
    return 1;
  }


  internal static int enn(fragment_structure* fragment, hhh8357* S)
  {
    return *(hhh8357**) ((byte*) fragment + 24) == S ? 1 : 0;
  }


  /// <summary>
  /// Counts pointers before the first null; fragments itself must not be null.
  /// </summary>
  internal static uint enp(fragment_structure** fragments)
  {
    fragment_structure** end;
    end = fragments;
    if (*fragments != null) 
      do 
      {
        end = end + 1;
      }
      while (*end != null);
    return (uint) (end - fragments);
  }


  /// <summary>
  /// Sums emh over each null-terminated clique; an empty list gives 0.
  /// </summary>
  internal static double enr(hhh14957*** cliques)
  {
    hhh14957*** current;
    hhh14957** clique;
    double total;
    total = 0;
    current = cliques;
    while (*current != null) 
    {
      clique = *current;
      total = emh(*clique, clique + 1) + total;
      current = current + 1;
    }
    return total;
  }


  /// <summary>
  /// Comparator for 24-byte entries: orders by the double at +16 ascending, then by the size of the
  /// list at +0, returning 0 only when both are equal.
  /// </summary>
  internal static int ens(void* a, void* b)
  {
    uint sizeA;
    uint sizeB;
    if (*(double*) ((byte*) a + 16) < *(double*) ((byte*) b + 16)) 
      return -1;
    if (*(double*) ((byte*) a + 16) > *(double*) ((byte*) b + 16)) 
      return 1;
    sizeA = hhh13703(*(hhh14957***) a);
    sizeB = hhh13703(*(hhh14957***) b);
    if (sizeA < sizeB) 
      return -1;
    return sizeA > sizeB ? 1 : 0;
  }


  /// <summary>
  /// Totals weights recursively. A fragment that passes enm returns emh of its clique at +12.
  /// Otherwise separators are scanned until one whose list lies inside that clique (elg), so a
  /// matching entry must exist. After enc, eng splits the fragment, and each part is weighed
  /// against the following separators. -1 reports failure, and enb releases the parts on both
  /// paths.
  /// </summary>
  internal static double enw(fragment_structure* fragment, hhh8357* sep_list)
  {
    fragment_structure** parts;
    fragment_structure** part;
    hhh8357* next;
    hhh14957** clique;
    double total;
    double weight;
    if (enm(fragment) != 0) 
    {
      hhh5845(hhh14831.FALSE);
      clique = *(hhh14957***) ((byte*) fragment + 12);
      return emh(*clique, clique + 1);
    }
    clique = *(hhh14957***) ((byte*) fragment + 12);
    while (elg(*(hhh14957***) sep_list, clique) == 0) 
      sep_list = (hhh8357*) ((byte*) sep_list + 24);
    enc(fragment);
    parts = eng(fragment, sep_list, 0);
    if (parts == null) 
      return -1;
    total = 0;
    part = parts;
    next = (hhh8357*) ((byte*) sep_list + 24);
    while (*part != null) 
    {
      weight = enw(*part, next);
      if (weight < 0) 
      {
        enb(parts, sep_list);
        return -1;
      }
      total = weight + total;
      part = part + 1;
    }
    enb(parts, sep_list);
    return total;
  }


  /// <summary>
  /// Allocates a scratch buffer of (int at +4 + 1) four-byte slots, saturating to an impossible
  /// size past 1073741823 slots. Each part of S (+12) is passed through eoa, threading the clique
  /// list along. The buffer is freed on both the failure and success paths.
  /// </summary>
  internal static hhh14957*** eny(fragment_structure* graph, hhh8357* S, hhh14957*** cliques)
  {
    fragment_structure** parts;
    hhh14957** buffer;
    uint count;
    int size;
    count = (uint) (*(int*) ((byte*) graph + 4) + 1);
    if (count > 1073741823) 
      size = -1;
    else
      size = (int) (count << 2);
    buffer = (hhh14957**) hhh15446((uint) size);
    if (buffer == null) return null;
    parts = *(fragment_structure***) ((byte*) S + 12);
    while (*parts != null) 
    {
      cliques = eoa(*parts, cliques, buffer);
      if (cliques == null) 
      {
        free(buffer);
        return null;
      }
      parts = parts + 1;
    }
    free(buffer);
    return cliques;
  }
}
