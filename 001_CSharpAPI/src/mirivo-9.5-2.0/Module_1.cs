/*
 * Static helpers that work directly on native memory, reading and writing structures through fixed
 * byte offsets and storing pointers as 32-bit ints, so every layout here assumes 4-byte pointers.
 * They cover a reverse cumulative search through nested blocks, checks and lookups on a node's
 * ordered state values, a prime-sized hash table, a sorted list of flagged edges, elimination on a
 * packed triangular matrix, and recursive enumeration of subsets of null-terminated node-pointer
 * arrays. The subset enumerators keep each smaller working set in scratch slots directly after the
 * current one, so callers must size the buffer for that whole chain. Most status results are
 * hhh14831 values where zero lets the caller continue and nonzero makes it return hhh14815().
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Pinned static pair with car: eak resets it to positive infinity and eal copies it into car,
    /// so eak must run first for car to hold infinity.
    /// </summary>
    [FixedAddressValueType]
    internal static double cap;

    [FixedAddressValueType]
    internal static double car;

    /// <summary>
    /// Pinned static pair with cav: eam resets it to positive infinity and ean copies it into cav.
    /// </summary>
    [FixedAddressValueType]
    internal static double cat;

    [FixedAddressValueType]
    internal static double cav;

    /// <summary>
    /// Pinned static pair with cca: eap resets it to positive infinity and eaq copies it into cca.
    /// </summary>
    [FixedAddressValueType]
    internal static double cby;

    [FixedAddressValueType]
    internal static double cca;

    /// <summary>
    /// Releases blocks from the C runtime; the routines below pass it blocks returned by hhh15446,
    /// such as the table header and element array built in ebb.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern void free(void* p0);

    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* memcpy(void* p0, void* p1, uint p2);

    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double fabs(double p0);

    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sqrt(double p0);

    /// <summary>
    /// Walks nested blocks from last element to first, adding each leaf value into *s, and returns
    /// the first leaf at which the running total exceeds r, or null if it never does. Each
    /// descriptor holds a count at offset 0 and a stride in doubles at offset 4, and the next
    /// level's descriptor follows 12 bytes later. A inner block spans one outer stride, because the
    /// inner call adds its own count times stride. Example at level 0 with count 3, stride 1,
    /// values [0.2, 0.5, 0.3], *s = 0, r = 0.6: 0.3 gives 0.3, then 0.5 gives 0.8, which exceeds
    /// 0.6, so the pointer to 0.5 is returned.
    /// </summary>
    internal unsafe static double* eai(double* A, hhh11214* control_data, uint level, double r, double* s)
    {
        uint count = (uint)(*(int*)control_data);
        uint stride = (uint)(*(int*)((nint)control_data + 4));
        // Starts one past the end of the block, so the loops below step back before each read.
        A = (double*)((int)(stride * count * 8u) + (nint)A);
        if (level == 0u)
        {
            int step = (int)stride * 8;
            while (count > 0u)
            {
                A = (double*)((nint)A - step);
                double sum = *A + *s;
                *s = sum;
                if (sum > r)
                {
                    return A;
                }
                count--;
            }
            return null;
        }
        int blockStep = (int)stride * 8;
        uint nextLevel = level - 1u;
        hhh11214* nextControl = (hhh11214*)((nint)control_data + 12);
        while (count > 0u)
        {
            A = (double*)((nint)A - blockStep);
            double* found = eai(A, nextControl, nextLevel, r, s);
            if (found != null)
            {
                return found;
            }
            count--;
        }
        return null;
    }

    internal static void eak()
    {
        cap = double.PositiveInfinity;
    }

    internal static void eal()
    {
        car = cap;
    }

    internal static void eam()
    {
        cat = double.PositiveInfinity;
    }

    internal static void ean()
    {
        cav = cat;
    }

    /// <summary>
    /// Returns 1 only for a non-null node whose int at offset 8 is zero and whose kind at 296
    /// accepts s against the count at 256. Kind 32 requires s below the count and kind 33 allows s
    /// equal to it. With count 4, kind 32 accepts 0 to 3 and kind 33 accepts 0 to 4. Any other kind
    /// gives 0.
    /// </summary>
    internal unsafe static int eao(hhh8851* node, uint s)
    {
        if (node != null && *(int*)((nint)node + 8) == 0)
        {
            int kind = *(int*)((nint)node + 296);
            if (kind == 32)
            {
                return s < (uint)(*(int*)((nint)node + 256)) ? 1 : 0;
            }
            if (kind == 33)
            {
                int result;
                if (s > (uint)(*(int*)((nint)node + 256)))
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
                return result;
            }
        }
        return 0;
    }

    /// <summary>
    /// Runs the eao range check through hhh5845 and returns the sentinel -1.0 without calling
    /// hhh6152 when hhh5845 reports nonzero for the guard.
    /// </summary>
    internal unsafe static double hhh14471(hhh8851* node, uint s)
    {
        int invalid;
        if (eao(node, s) == 0)
        {
            invalid = 1;
        }
        else
        {
            invalid = 0;
        }
        hhh14831 sourceGuardCond = (hhh14831)invalid;
        if (hhh5845(sourceGuardCond) != 0)
        {
            return -1.0;
        }
        return hhh6152(node, s);
    }

    /// <summary>
    /// Checks the ordered state array at offset 300. It returns 1 when the array is null or out of
    /// order, 2 when an end value sits at a double extreme, and 0 otherwise. Kind 32 reads count
    /// entries that must rise strictly.
    /// </summary>
    internal unsafe static int hhh9442(hhh8851* node)
    {
        double* states = (double*)*(int*)((nint)node + 300);
        uint count = (uint)(*(int*)((nint)node + 256));
        if (states == null)
        {
            return 1;
        }
        if (*(int*)((nint)node + 296) == 32)
        {
            for (uint i = 1u; i < count; i++)
            {
                if (states[i - 1u] >= states[i])
                {
                    return 1;
                }
            }
            return (*states > double.MinValue && states[(int)count - 1] < double.MaxValue) ? 0 : 2;
        }
        // The other kinds read count + 1 entries that must not fall. Two adjacent entries may be
        // equal only straight after a strict rise, so [1, 2, 2, 3] passes while [1, 2, 2, 2] fails
        // at the second repeat.
        int increasing = 1;
        for (uint i = 0u; i < count; i++)
        {
            if (states[i] > states[i + 1u] || states[i] == states[i + 1u] && increasing == 0)
            {
                return 1;
            }
            // Records whether the step just checked was a strict rise, which the equality test on
            // the next pair needs.
            increasing = states[i] < states[i + 1u] ? 1 : 0;
        }
        // On this branch the end check reads index 1 and index count - 1.
        return (states[1] > double.MinValue && states[(int)count - 1] < double.MaxValue) ? 0 : 2;
    }

    /// <summary>
    /// Maps a value to a state index. For kind 33 the count + 1 entries are bounds of count
    /// intervals. For the other kinds the entries are point values.
    /// </summary>
    internal unsafe static int hhh12459(hhh8851* node, double value)
    {
        double* states = (double*)*(int*)((nint)node + 300);
        uint count = (uint)(*(int*)((nint)node + 256));
        if (*(int*)((nint)node + 296) == 33)
        {
            // A bound equal to double.MinValue or double.MaxValue counts as open, so values beyond
            // it still fall in the end interval instead of returning -1.
            if (value < *states && *states > double.MinValue || value > states[count] && states[count] < double.MaxValue)
            {
                return -1;
            }
            // Bounds [0, 10, 20] with count 2: 5 gives 0, 15 and 10 both leave the loop and give
            // 1, and 25 gives -1.
            for (uint i = 1u; i < count; i++)
            {
                if (value == states[i - 1u] || value < states[i])
                {
                    return (int)i - 1;
                }
            }
            return (int)count - 1;
        }
        // The match tolerance is relative: value 2.0 accepts states within 2e-6 of it, while value
        // 0 needs an exact match. The first matching index wins, and -1 means no match.
        double tolerance = fabs(value) * 1E-06;
        for (uint i = 0u; i < count; i++)
        {
            if (fabs(value - states[i]) <= tolerance)
            {
                return (int)i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Admits kind 32 nodes without running hhh9442, while kind 33 nodes must pass it with 0. Both
    /// also need the int at 8 to be zero and a state array at 300. A rejection returns -1 once
    /// hhh5845 reports nonzero.
    /// </summary>
    internal unsafe static int hhh14242(hhh8851* node, double value)
    {
        hhh14831 sourceGuardCond = (hhh14831)1;
        if (node != null && *(int*)((nint)node + 8) == 0 && *(int*)((nint)node + 300) != 0)
        {
            int kind = *(int*)((nint)node + 296);
            if (kind == 32 || kind == 33 && hhh9442(node) == 0)
            {
                sourceGuardCond = (hhh14831)0;
            }
        }
        if (hhh5845(sourceGuardCond) != 0)
        {
            return -1;
        }
        return hhh12459(node, value);
    }

    internal static void eap()
    {
        cby = double.PositiveInfinity;
    }

    internal static void eaq()
    {
        cca = cby;
    }

    /// <summary>
    /// Returns 0 at the first node in the null-terminated list for which eas gives 0, and returns 1
    /// otherwise, including for an empty list.
    /// </summary>
    internal unsafe static int eat(hhh8851* X, hhh8851** nodes)
    {
        hhh8851** current = nodes;
        hhh8851* node = (hhh8851*)*(int*)current;
        while (node != null)
        {
            if (eas(X, node) == 0)
            {
                return 0;
            }
            current = (hhh8851**)((nint)current + 4);
            node = (hhh8851*)*(int*)current;
        }
        return 1;
    }

    /// <summary>
    /// Relations 101 to 103 give 1 straight away; every other relation falls back to eas.
    /// </summary>
    internal unsafe static int eaw(hhh8851* x, hhh8851* y)
    {
        hhh7949 relation = hhh10587(x, y);
        switch (relation)
        {
            case (hhh7949)101:
            case (hhh7949)102:
            case (hhh7949)103:
                return 1;
            default:
                return eas(x, y);
        }
    }

    /// <summary>
    /// Frees the element array stored at offset 4 before the header, because that pointer is read
    /// from the header. A null table is ignored.
    /// </summary>
    internal unsafe static void eaz(hash_table_t* pc_results)
    {
        if (pc_results != null)
        {
            free((void*)*(int*)((nint)pc_results + 4));
            free(pc_results);
        }
    }

    /// <summary>
    /// Trial-division prime test. Even numbers pass only when equal to 2, and odd numbers are
    /// divided by odd values up to floor(sqrt(n)): 9 fails at 3 and 13 passes. For n = 1 the loop
    /// never runs, so the result is 1.
    /// </summary>
    internal static int eba(uint n)
    {
        if ((n & 1u) == 0u)
        {
            return n == 2u ? 1 : 0;
        }
        uint limit = (uint)sqrt((double)n);
        for (uint divisor = 3u; divisor <= limit; divisor += 2u)
        {
            if (n % divisor == 0u)
            {
                return 0;
            }
        }
        return 1;
    }

    /// <summary>
    /// Builds a table header of 16 bytes. It holds the domain at offset 0, the element array at 4,
    /// a zeroed int at 8 and the slot count at 12. The slot count is the first prime at or above
    /// the domain count at 756. A count of 10 gives 11 slots, and a count of 0 gives 1 because 0
    /// fails eba and 1 passes.
    /// </summary>
    internal unsafe static hash_table_t* ebb(hhh17010* domain)
    {
        hash_table_t* table = (hash_table_t*)hhh15446(16u);
        if (table == null)
        {
            return null;
        }
        *(int*)table = (int)domain;
        *(int*)((nint)table + 8) = 0;
        uint size = (uint)(*(int*)((nint)domain + 756));
        while (eba(size) == 0)
        {
            size++;
        }
        int bytes;
        // 97612893 slots of 44 bytes is the most that fits in 32 bits, so above that the request
        // becomes -1, which is the largest uint, instead of a wrapped small size.
        if (size > 97612893u)
        {
            bytes = -1;
        }
        else
        {
            bytes = (int)size * 44;
        }
        hash_element* elements = (hash_element*)hhh15446((uint)bytes);
        // Frees the header here so a failed element allocation returns null without leaving the
        // header allocated.
        if (elements == null)
        {
            free(table);
            return null;
        }
        *(int*)((nint)table + 4) = (int)elements;
        *(int*)((nint)table + 12) = (int)size;
        hash_element* element = elements;
        // Zeroes only the first two ints of each 44-byte element; the rest stay as allocated.
        for (uint remaining = size; remaining > 0u; remaining--)
        {
            *(int*)((nint)element + 4) = 0;
            *(int*)element = 0;
            element = (hash_element*)((nint)element + 44);
        }
        return table;
    }

    /// <summary>
    /// Visits each pair of the null-terminated nodes stored inline from offset 8, taking every node
    /// against each earlier one: (1,0), (2,0), (2,1), (3,0) and so on. The running index numbers
    /// these pairs for the selection and result arrays. For each selected pair it copies the result
    /// into the byte at offset 32 + index. A nonzero result also clears byte 16 of the edge that
    /// ear returns for the pair.
    /// </summary>
    internal unsafe static void ebk(hash_element* tests, sbyte* test_selected, sbyte* results)
    {
        hhh8851** nodes = (hhh8851**)((nint)tests + 8);
        uint index = 0u;
        hhh8851** current = (hhh8851**)((nint)nodes + 4);
        while (*(int*)current != 0)
        {
            for (hhh8851** other = nodes; other < current; other = (hhh8851**)((nint)other + 4))
            {
                if (test_selected[index] != 0)
                {
                    hhh17726* edge = ear((hhh8851*)*(int*)current, (hhh8851*)*(int*)other);
                    sbyte result = results[index];
                    *(sbyte*)((nint)tests + (int)index + 32) = result;
                    if (result != 0)
                    {
                        *(sbyte*)((nint)edge + 16) = 0;
                    }
                }
                index++;
            }
            current = (hhh8851**)((nint)current + 4);
        }
    }

    /// <summary>
    /// Walks the node list starting at domain offset 564 and linked through offset 336, storing
    /// ebm's byte for each node at its offset 148.
    /// </summary>
    internal unsafe static void ebn(hhh17010* domain)
    {
        hhh8851* node = (hhh8851*)*(int*)((nint)domain + 564);
        while (node != null)
        {
            *(sbyte*)((nint)node + 148) = ebm(node);
            node = (hhh8851*)*(int*)((nint)node + 336);
        }
    }

    /// <summary>
    /// Zeroes each field right after releasing it, so a second call does not free the same buffers
    /// again.
    /// </summary>
    internal unsafe static void ebs(hhh9662* data)
    {
        hhh14751((hhh12146*)*(int*)data);
        *(int*)data = 0;
        uint buffer = (uint)(*(int*)((nint)data + 4));
        if (buffer != 0u)
        {
            free((void*)buffer);
            *(int*)((nint)data + 4) = 0;
        }
        uint other = (uint)(*(int*)((nint)data + 12));
        if (other != 0u)
        {
            free((void*)other);
            *(int*)((nint)data + 12) = 0;
        }
    }

    /// <summary>
    /// A holds a packed lower-triangular n-by-n matrix, with row i starting at i(i+1)/2, followed
    /// by n doubles of scratch space. The routine eliminates every variable except index in place
    /// and returns the diagonal entry left for index, which is a Schur complement. A column whose
    /// pivot is zero is skipped and stays uneliminated.
    /// </summary>
    internal unsafe static double ebz(double* A, uint n, uint index)
    {
        double* scratch = A + ((n + 1u) * n >> 1);
        // index(index+3)/2 equals index(index+1)/2 + index, the diagonal element of row index; for
        // index 2 that is 3 + 2 = 5.
        uint diagonal = (index + 3u) * index >> 1;
        for (uint column = 0u; column < n; column++)
        {
            if (column == index)
            {
                continue;
            }
            double* row = A + ((column + 1u) * column >> 1);
            // The pivot is read after earlier columns have updated it, so the order of columns
            // changes the intermediate values.
            double pivot = row[column];
            if (pivot == 0.0)
            {
                continue;
            }
            // For columns after index, the entry in column index sits in the pivot's own row, so
            // it is saved and folded into the diagonal here instead of in the inner loop.
            if (column > index)
            {
                double value = row[index];
                scratch[index] = value;
                A[diagonal] = A[diagonal] - value * value / pivot;
            }
            for (uint i = column + 1u; i < n; i++)
            {
                double* other = A + ((i + 1u) * i >> 1);
                double value = other[column];
                scratch[i] = value;
                if (column > index)
                {
                    other[index] = other[index] - scratch[index] * value / pivot;
                }
                for (uint k = column + 1u; k <= i; k++)
                {
                    other[k] = other[k] - scratch[k] * scratch[i] / pivot;
                }
            }
        }
        return A[diagonal];
    }

    /// <summary>
    /// Adds k consecutive doubles and gives 0.0 when k is 0.
    /// </summary>
    internal unsafe static double ecb(double* p, uint k)
    {
        double sum = 0.0;
        while (k > 0u)
        {
            sum = *p + sum;
            k--;
            p++;
        }
        return sum;
    }

    internal unsafe static hhh14831 ech(hash_table_t* pc_results)
    {
        return eci(pc_results, 0);
    }

    /// <summary>
    /// Collects the edges from the 40-byte records at domain offset 752 whose byte 16 is positive
    /// and byte 17 is zero. It clears byte 19 on each kept edge, null-terminates the list and sorts
    /// only the kept pointers with eck. It allocates count + 1 slots so the terminator fits even
    /// when every edge is kept.
    /// </summary>
    internal unsafe static hhh17726** ecj(hhh17010* domain)
    {
        uint count = (uint)(*(int*)((nint)domain + 756));
        uint slots = count + 1u;
        int bytes;
        // Above 1073741823 slots the byte count would pass 32 bits, so -1 is requested instead.
        if (slots > 1073741823u)
        {
            bytes = -1;
        }
        else
        {
            bytes = (int)slots * 4;
        }
        hhh17726** edges = (hhh17726**)hhh15446((uint)bytes);
        hhh17726* edge = (hhh17726*)*(int*)((nint)domain + 752);
        hhh17726** next = edges;
        if (edges == null)
        {
            return null;
        }
        while (count > 0u)
        {
            if (*(sbyte*)((nint)edge + 16) > 0 && *(sbyte*)((nint)edge + 17) == 0)
            {
                *(int*)next = (int)edge;
                *(sbyte*)((nint)edge + 19) = 0;
                next = (hhh17726**)((nint)next + 4);
            }
            count--;
            edge = (hhh17726*)((nint)edge + 40);
        }
        *(int*)next = 0;
        qsort((void*)edges, (uint)((nint)next - (nint)edges >> 2), 4u, (delegate*<void*, void*, int>)(&eck));
        return edges;
    }

    /// <summary>
    /// Passes ecn as the worker callback to ecg together with the mutex.
    /// </summary>
    internal unsafe static hhh14831 ecl(hash_table_t* pc_results, hhh17726** edges, uint hhh11851, void* mutex)
    {
        return ecg(pc_results, edges, hhh11851, (delegate*<void*, void*>)(&ecn), mutex);
    }

    /// <summary>
    /// Worker callback: reads its inputs from offsets 4, 32 and 36 of the shared block and hands
    /// the result back in offset 64, since the return value is always null.
    /// </summary>
    internal unsafe static void* ecn(void* data)
    {
        *(int*)((nint)data + 64) = (int)eco(*(int*)((nint)data + 4), *(int*)((nint)data + 32), (uint)(*(int*)((nint)data + 36)), (hhh9203*)data);
        return null;
    }

    /// <summary>
    /// Returns 1 when every member of the null-terminated S1 also appears in S2. An empty S1 gives
    /// 1, a non-empty S1 against an empty S2 gives 0, and a null S2 gives 1 only for a null S1.
    /// Each member is searched for linearly.
    /// </summary>
    internal unsafe static int ecs(hhh8851** S1, hhh8851** S2)
    {
        if (S2 == null)
        {
            return S1 == null ? 1 : 0;
        }
        uint member = (uint)(*(int*)S1);
        while (member != 0u)
        {
            hhh8851** other = S2;
            uint candidate = (uint)(*(int*)S2);
            if (candidate == 0u)
            {
                return 0;
            }
            while (member != candidate)
            {
                other = (hhh8851**)((nint)other + 4);
                candidate = (uint)(*(int*)other);
                if (candidate == 0u)
                {
                    return 0;
                }
            }
            S1 = (hhh8851**)((nint)S1 + 4);
            member = (uint)(*(int*)S1);
        }
        return 1;
    }

    /// <summary>
    /// When the count at offset 12 exceeds 1, it clears offset 28, then returns 0 if nodes is
    /// contained in the set at offset 28 of the hhh9203 referenced from offset 24. Otherwise it
    /// stores nodes at offset 28 and returns 1. Counts of 0 or 1 return 1 without touching offset
    /// 28.
    /// </summary>
    internal unsafe static int ect(hhh8851** nodes, hhh9203* p)
    {
        uint count = (uint)(*(int*)((nint)p + 12));
        if (count > 1u)
        {
            hhh9203* other = (hhh9203*)*(int*)((nint)p + 24);
            *(int*)((nint)p + 28) = 0;
            hhh8851** otherNodes = (hhh8851**)*(int*)((nint)other + 28);
            while (count > 0u)
            {
                if (ecs(nodes, otherNodes) != 0)
                {
                    return 0;
                }
                count--;
            }
            *(int*)((nint)p + 28) = (int)nodes;
        }
        return 1;
    }

    /// <summary>
    /// Same callback shape as ecn: calls ecv with offsets 4 and 32 and stores the result in offset
    /// 64.
    /// </summary>
    internal unsafe static void* ecu(void* data)
    {
        *(int*)((nint)data + 64) = (int)ecv(*(int*)((nint)data + 4), *(int*)((nint)data + 32), (hhh9203*)data);
        return null;
    }

    /// <summary>
    /// Returns 1 when ecx gives a positive total across X and Y together.
    /// </summary>
    internal unsafe static int ecy(hhh8851* X, hhh8851* Y, hhh8851** conditioning_set)
    {
        int count = ecx(X, conditioning_set) + ecx(Y, conditioning_set);
        int result;
        if (count > 0)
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
    /// For every node in the list other than X and Y, reads byte 16 of the edge from X and of the
    /// edge from Y. It returns 0 if their sum is not positive. It also returns 0 if the nonzero
    /// difference fromX - fromY ever differs from the first one seen. Example: one node with fromX
    /// 1 and fromY 0 sets the difference to 1, and a later node with fromX 0 and fromY 1 gives -1,
    /// so the result is 0. An empty list gives 1.
    /// </summary>
    internal unsafe static int ecz(hhh8851* X, hhh8851* Y, hhh8851** nodes)
    {
        sbyte direction = 0;
        hhh8851** current = nodes;
        hhh8851* node = (hhh8851*)*(int*)current;
        while (node != null)
        {
            if (node != X && node != Y)
            {
                sbyte fromX = *(sbyte*)((nint)ear(X, node) + 16);
                sbyte fromY = *(sbyte*)((nint)ear(Y, node) + 16);
                if (fromY + fromX <= 0)
                {
                    return 0;
                }
                sbyte difference = (sbyte)(fromX - fromY);
                if (difference != 0)
                {
                    if (direction == 0)
                    {
                        direction = difference;
                    }
                    else if (difference != direction)
                    {
                        return 0;
                    }
                }
            }
            current = (hhh8851**)((nint)current + 4);
            node = (hhh8851*)*(int*)current;
        }
        return 1;
    }

    internal unsafe static hhh14831 eda(hhh12146* table, hhh8851** set, uint hhh16178, hash_table_t* pc_results)
    {
        // The working set goes after the table's count (offset 24) plus one slot of the input set
        // and is null-terminated at the requested size. Each smaller set later goes after the
        // current one.
        hhh8851** buffer = (hhh8851**)(*(int*)((nint)table + 24) * 4 + (nint)set + 4);
        *(int*)((int)(hhh16178 * 4u) + (nint)buffer) = 0;
        return edb(table, hhh16178, set, null, buffer, hhh16178, 0u, pc_results);
    }

    /// <summary>
    /// At a nonzero level, fills position level - 1 of set with successive candidates, from
    /// candidates[level - 1] until the pointer last is reached. It recurses one level lower with
    /// the chosen node as the new bound. Keep grows by one whenever a position moves past its first
    /// candidate.
    /// </summary>
    internal unsafe static hhh14831 edb(hhh12146* table, uint level, hhh8851** candidates, hhh8851* last, hhh8851** set, uint set_size, uint keep, hash_table_t* pc_results)
    {
        if (level == 0u)
        {
            // At a leaf, only sets accepted by edd go on to be reduced and handed to ede.
            if (edd(0u, null, null, set, set_size, keep, pc_results) != 0)
            {
                // A set smaller than the table's count gets its own reduced table from edu;
                // otherwise the table itself is used and must not be released here.
                hhh12146* reduced = set_size < (uint)(*(int*)((nint)table + 24)) ? edu(table, set) : table;
                if (reduced == null)
                {
                    return hhh14815();
                }
                // Copies the last keep entries plus the terminator to the end of the next scratch
                // set, so the smaller enumeration holds them fixed. With set_size 5 and keep 2,
                // three pointers from set + 3 go to nextSet + 2, and positions 0 and 1 are then
                // enumerated with set[3] as the bound.
                if (keep < set_size && set_size > 3u)
                {
                    uint smallerSize = set_size - 1u;
                    hhh8851** nextSet = (hhh8851**)((int)(set_size * 4u) + (nint)set + 4);
                    hhh8851** tail = (hhh8851**)((int)((set_size - keep) * 4u) + (nint)set);
                    int nextLevel = (int)(smallerSize - keep);
                    memcpy((void*)(nextLevel * 4 + (nint)nextSet), (void*)tail, keep * 4u + 4u);
                    if ((int)edb(reduced, (uint)nextLevel, set, (hhh8851*)*(int*)tail, nextSet, smallerSize, keep, pc_results) != 0)
                    {
                        if (reduced != table)
                        {
                            hhh14751(reduced);
                        }
                        return hhh14815();
                    }
                }
                if ((int)ede(reduced, pc_results) != 0)
                {
                    if (reduced != table)
                    {
                        hhh14751(reduced);
                    }
                    return hhh14815();
                }
                if (reduced != table)
                {
                    hhh14751(reduced);
                }
            }
            return (hhh14831)0;
        }
        uint position = level - 1u;
        int offset = (int)position * 4;
        int candidate = *(int*)(offset + (nint)candidates);
        *(int*)(offset + (nint)set) = candidate;
        while ((hhh8851*)candidate != last)
        {
            uint nextKeep = position < level ? keep : keep + 1u;
            if ((int)edb(table, level - 1u, candidates, (hhh8851*)*(int*)(offset + (nint)set), set, set_size, nextKeep, pc_results) != 0)
            {
                return hhh14815();
            }
            position++;
            candidate = *(int*)((int)(position * 4u) + (nint)candidates);
            *(int*)(offset + (nint)set) = candidate;
        }
        return (hhh14831)0;
    }

    /// <summary>
    /// Same enumeration as edb for one edge. A leaf stops on a nonzero hhh7098. If either endpoint
    /// at offsets 0 and 4 passes eat over the set, it records the set with ebg, calls hhh13095 when
    /// ebg returns null, and stops. Otherwise it shrinks the set while it holds more than one node.
    /// </summary>
    internal unsafe static void edc(hhh17726* edge, uint level, hhh8851** candidates, hhh8851* last, hhh8851** set, uint set_size, uint keep, hash_table_t* pc_results)
    {
        if (level == 0u)
        {
            // The shrink step runs as a loop: a new level of zero repeats the leaf test on the
            // smaller set, and a positive level drops into the enumeration below.
            do
            {
                if (hhh7098(set) != 0)
                {
                    return;
                }
                if (eat((hhh8851*)*(int*)edge, set) != 0 || eat((hhh8851*)*(int*)((nint)edge + 4), set) != 0)
                {
                    if (ebg(edge, set, pc_results) == null)
                    {
                        hhh13095(set);
                    }
                    return;
                }
                if (keep >= set_size || set_size <= 1u)
                {
                    return;
                }
                uint smallerSize = set_size - 1u;
                hhh8851** nextSet = (hhh8851**)((nint)set + (int)set_size * 4 + 4);
                hhh8851** tail = (hhh8851**)((nint)set + (int)(set_size - keep) * 4);
                memcpy((void*)((nint)nextSet + (int)(smallerSize - keep) * 4), (void*)tail, keep * 4u + 4u);
                last = (hhh8851*)*(int*)tail;
                candidates = set;
                level = smallerSize - keep;
                set = nextSet;
                set_size = smallerSize;
            }
            while (level == 0u);
        }
        uint position = level - 1u;
        int offset = (int)position * 4;
        int candidate = *(int*)(offset + (nint)candidates);
        *(int*)(offset + (nint)set) = candidate;
        while ((hhh8851*)candidate != last)
        {
            uint nextKeep = position < level ? keep : keep + 1u;
            edc(edge, level - 1u, candidates, (hhh8851*)*(int*)(offset + (nint)set), set, set_size, nextKeep, pc_results);
            position++;
            candidate = *(int*)((int)(position * 4u) + (nint)candidates);
            *(int*)(offset + (nint)set) = candidate;
        }
    }

    /// <summary>
    /// A leaf looks at every node pair in the set whose edge has byte 16 positive and byte 17 zero.
    /// At the first such pair that ecz accepts over the set, it records the set with ebf and
    /// returns 1 only when ebf gave null. If no pair qualifies it returns 0. Otherwise it shrinks
    /// and retries while the set has more than three nodes.
    /// </summary>
    internal unsafe static int edd(uint level, hhh8851** candidates, hhh8851* last, hhh8851** set, uint set_size, uint keep, hash_table_t* pc_results)
    {
        if (level == 0u)
        {
            do
            {
                uint found = 0u;
                if (*(int*)set == 0)
                {
                    return 0;
                }
                hhh8851** first = set;
                do
                {
                    hhh8851* node = (hhh8851*)*(int*)first;
                    for (hhh8851** second = (hhh8851**)((nint)first + 4); *(int*)second != 0; second = (hhh8851**)((nint)second + 4))
                    {
                        hhh8851* other = (hhh8851*)*(int*)second;
                        hhh17726* link = ear(node, other);
                        if (*(sbyte*)((nint)link + 16) > 0 && *(sbyte*)((nint)link + 17) == 0)
                        {
                            if (ecz(node, other, set) != 0)
                            {
                                return ebf(pc_results, set) == null ? 1 : 0;
                            }
                            found++;
                        }
                    }
                    first = (hhh8851**)((nint)first + 4);
                }
                while (*(int*)first != 0);
                if (found == 0u)
                {
                    return 0;
                }
                if (keep >= set_size || set_size <= 3u)
                {
                    return 0;
                }
                uint smallerSize = set_size - 1u;
                hhh8851** nextSet = (hhh8851**)((nint)set + (int)set_size * 4 + 4);
                hhh8851** tail = (hhh8851**)((nint)set + (int)(set_size - keep) * 4);
                memcpy((void*)((nint)nextSet + (int)(smallerSize - keep) * 4), (void*)tail, keep * 4u + 4u);
                last = (hhh8851*)*(int*)tail;
                candidates = set;
                level = smallerSize - keep;
                set = nextSet;
                set_size = smallerSize;
            }
            while (level == 0u);
        }
        uint position = level - 1u;
        int offset = (int)position * 4;
        int candidate = *(int*)(offset + (nint)candidates);
        *(int*)(offset + (nint)set) = candidate;
        while ((hhh8851*)candidate != last)
        {
            uint nextKeep = position < level ? keep : keep + 1u;
            // Any nonzero result from a deeper level ends the whole enumeration at once.
            if (edd(level - 1u, candidates, (hhh8851*)*(int*)(offset + (nint)set), set, set_size, nextKeep, pc_results) != 0)
            {
                return 1;
            }
            position++;
            candidate = *(int*)((int)(position * 4u) + (nint)candidates);
            *(int*)(offset + (nint)set) = candidate;
        }
        return 0;
    }

    /// <summary>
    /// Builds node sets by cyclic shifts of a block of K offsets over V positions, with target
    /// placed first when given. Positions at or beyond hhh14152 are skipped. Example: V = 7, block
    /// {0, 1, 3} and shift 2 give positions 2, 3 and 5; with hhh14152 = 5 this leaves nodes 2 and
    /// 3.
    /// </summary>
    internal unsafe static hhh14831 edn(hhh8851** nodes, uint hhh14152, hhh8851** node_set, uint V, uint K, uint* block, hhh8851* target, int hhh11905, uint N, uint* turn)
    {
        hhh8851** start = node_set;
        if (target != null)
        {
            *(int*)node_set = (int)target;
            start = (hhh8851**)((nint)node_set + 4);
        }
        for (uint shift = 0u; shift < V; shift++)
        {
            hhh8851** next = start;
            for (uint i = 0u; i < K; i++)
            {
                uint position = (block[i] + shift) % V;
                if (position < hhh14152)
                {
                    *(int*)next = *(int*)((int)(position * 4u) + (nint)nodes);
                    next = (hhh8851**)((nint)next + 4);
                }
            }
            *(int*)next = 0;
            // Only sets with at least two selected nodes (8 bytes of 4-byte pointers) count, and
            // *turn persists across calls, so edo runs on every N-th counted set.
            if (((nint)next - (nint)start & -4) >= 8)
            {
                *turn = *turn - 1u;
                if (*turn == 0u)
                {
                    if ((int)edo(node_set, target, hhh11905) != 0)
                    {
                        return hhh14815();
                    }
                    *turn = N;
                }
            }
        }
        return (hhh14831)0;
    }

    /// <summary>
    /// Tables of size 6 without a target, or 7 with one, go through the three fixed edq calls;
    /// every other size goes to edp. The first nonzero edq ends the chain with an error.
    /// </summary>
    internal unsafe static hhh14831 edr(hhh12146* table, hhh8851* target, int hhh11905)
    {
        int expectedSize = (target == null) ? 6 : 7;
        if (*(int*)((nint)table + 24) != expectedSize)
        {
            return edp(table, target, hhh11905, 0, 0);
        }
        if (edq(table, target, hhh11905, 0u, 2u, 2u) == 0 && edq(table, target, hhh11905, 2u, 4u, 2u) == 0 && edq(table, target, hhh11905, 0u, 4u, 0u) == 0)
        {
            return (hhh14831)0;
        }
        return hhh14815();
    }

    /// <summary>
    /// Copies k doubles forward from q to p.
    /// </summary>
    internal unsafe static void eds(double* p, double* q, uint k)
    {
        while (k > 0u)
        {
            *p = *q;
            k--;
            p++;
            q++;
        }
    }

    /// <summary>
    /// Releases the hhh16573 object before checking the status, so it is freed on both paths. On
    /// success the buffer is copied into B's data at offset 44, using B's count at offset 32.
    /// </summary>
    internal unsafe static hhh14831 edt(hhh12146* A, hhh12146* B, double* buffer)
    {
        hhh16573* ptr = hhh15382(A, 0, B, 0, 0);
        if (ptr == null)
        {
            return hhh14815();
        }
        hhh14831 val2 = hhh13524(ptr, buffer, 0);
        hhh10712(ptr);
        if ((int)val2 != 0)
        {
            return val2;
        }
        eds((double*)*(int*)((nint)B + 44), buffer, (uint)(*(int*)((nint)B + 32)));
        return (hhh14831)0;
    }

    /// <summary>
    /// Builds a new table over nodes from the domain at offset 4 and fills its values from table
    /// through edt. The temporary buffer is always freed, and the new table is released as well
    /// when any step fails.
    /// </summary>
    internal unsafe static hhh12146* edu(hhh12146* table, hhh8851** nodes)
    {
        hhh12146* ptr = hhh13204((hhh17010*)*(int*)((nint)table + 4), nodes, (hhh10470)0, (hhh14580)1, 1, 0);
        if (ptr == null)
        {
            return null;
        }
        uint count = (uint)(*(int*)((nint)ptr + 32));
        int bytes;
        // Above 536870911 doubles the byte count would pass 32 bits, so -1 is requested instead.
        if (count > 536870911u)
        {
            bytes = -1;
        }
        else
        {
            bytes = (int)count * 8;
        }
        double* buffer = (double*)hhh15446((uint)bytes);
        if (buffer != null && edt(table, ptr, buffer) == 0)
        {
            free(buffer);
            return ptr;
        }
        free(buffer);
        hhh14751(ptr);
        return null;
    }

    /// <summary>
    /// Writes both node names with format when the domain holds a log handle at offset 560. A
    /// missing name returns hhh14815(). A failed write is reported through hhh5845 with 2 and
    /// returns hhh14815() unless that call gives 0.
    /// </summary>
    internal unsafe static hhh14831 edy(hhh17010* d, sbyte* format, hhh8851* x, hhh8851* y)
    {
        if (*(int*)((nint)d + 560) != 0)
        {
            sbyte* nameX = hhh15644(x);
            if (nameX != null)
            {
                sbyte* nameY = hhh15644(y);
                if (nameY != null)
                {
                    uint log = (uint)(*(int*)((nint)d + 560));
                    if (log == 0u || fprintf(log, format, nameX, nameY) >= 0 || (int)hhh5845((hhh14831)2) == 0)
                    {
                        return hhh5845((hhh14831)0);
                    }
                }
            }
            return hhh14815();
        }
        return hhh5845((hhh14831)0);
    }

    /// <summary>
    /// Tries eef with the edge's endpoints in both orders and returns the first nonzero result.
    /// </summary>
    internal unsafe static int eee(hhh11046* graph, hhh15543* edge)
    {
        hhh14957* first = (hhh14957*)*(int*)edge;
        hhh14957* second = (hhh14957*)*(int*)((nint)edge + 4);
        int result = eef(graph, edge, first, second);
        if (result != 0)
        {
            return result;
        }
        return eef(graph, edge, second, first);
    }

    internal unsafe static int eeh(hhh11046* graph, hhh15543* edge)
    {
        hhh14957* first = (hhh14957*)*(int*)edge;
        hhh14957* second = (hhh14957*)*(int*)((nint)edge + 4);
        int result = eei(graph, edge, first, second);
        if (result != 0)
        {
            return result;
        }
        return eei(graph, edge, second, first);
    }

    /// <summary>
    /// Returns 1 when the a-b edge has a zero int at offset 8 and the b-c edge has a nonzero one
    /// whose first endpoint is b. A missing edge gives 0.
    /// </summary>
    internal unsafe static int eej(hhh11046* g, hhh14957* a, hhh14957* b, hhh14957* c)
    {
        int result;
        hhh15543* first = hhh9769(g, a, b);
        hhh15543* second = hhh9769(g, b, c);
        if (first != null && second != null && *(int*)((nint)first + 8) == 0 && *(int*)((nint)second + 8) != 0 && (hhh14957*)(uint)*(int*)second == b)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal unsafe static int eek(hhh11046* graph, hhh15543* edge)
    {
        hhh14957* first = (hhh14957*)*(int*)edge;
        hhh14957* second = (hhh14957*)*(int*)((nint)edge + 4);
        int result = eel(graph, edge, first, second);
        if (result != 0)
        {
            return result;
        }
        return eel(graph, edge, second, first);
    }

    /// <summary>
    /// Returns 1 when both edges have a nonzero int at offset 8, the first starts at a and the
    /// second starts at b.
    /// </summary>
    internal unsafe static int eem(hhh11046* g, hhh14957* a, hhh14957* b, hhh14957* c)
    {
        hhh15543* first = hhh9769(g, a, b);
        hhh15543* second = hhh9769(g, b, c);
        int result;
        if (first != null && second != null && *(int*)((nint)first + 8) != 0 && *(int*)((nint)second + 8) != 0 && (hhh14957*)(uint)*(int*)first == a && (hhh14957*)(uint)*(int*)second == b)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal unsafe static int een(hhh11046* graph, hhh15543* edge)
    {
        hhh14957* first = (hhh14957*)*(int*)edge;
        hhh14957* second = (hhh14957*)*(int*)((nint)edge + 4);
        int result = eeo(graph, edge, first, second);
        if (result != 0)
        {
            return result;
        }
        return eeo(graph, edge, second, first);
    }

    /// <summary>
    /// Stores the probability at domain offset 768 only when it lies strictly between 0 and 1, so
    /// 0, 1 and NaN are all rejected. A rejection returns 1 when hhh5845 reports nonzero for it.
    /// </summary>
    internal unsafe static hhh14831 hhh12560(hhh17010* domain, double probability)
    {
        hhh14831 sourceGuardCond;
        if (domain != null && probability > 0.0 && probability < 1.0)
        {
            sourceGuardCond = (hhh14831)0;
        }
        else
        {
            sourceGuardCond = (hhh14831)1;
        }
        if (hhh5845(sourceGuardCond) != 0)
        {
            return (hhh14831)1;
        }
        *(double*)((nint)domain + 768) = probability;
        return (hhh14831)0;
    }
}
