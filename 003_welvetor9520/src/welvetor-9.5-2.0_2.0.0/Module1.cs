/*
 * Collects low-level helpers that work on raw structures through fixed byte offsets, storing
 * addresses in 4-byte int fields. Most entry points check their arguments, record a status code
 * through SetStatus, and return -1, null or NodeKind.Error when that status is not Ok; allocation
 * helpers instead pass on GetStatus(). The float routines walk multi-dimensional strided arrays
 * described by a ControlData array of 12-byte records, with each level of recursion moving to the
 * next record. The node routines create nodes, push them onto a domain's singly linked list and
 * work with null-terminated arrays of node pointers. Many Reset/Snapshot pairs set a double field
 * to positive infinity and later copy it into a live field.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Copies PendingMinF into BestBound. Unlike the other Snapshot methods, it does not read an
    /// Initial* field.
    /// </summary>
    internal static void SnapshotBestBound()
    {
        BestBound = PendingMinF;
    }

    /// <summary>
    /// Sets InitialWorstBound, the value SnapshotWorstBound later copies into WorstBound. Positive
    /// infinity makes the first real value compared against it win.
    /// </summary>
    internal static void ResetBestBound()
    {
        InitialWorstBound = double.PositiveInfinity;
    }

    internal static void SnapshotWorstBound()
    {
        WorstBound = InitialWorstBound;
    }

    /// <summary>
    /// Returns the int at offset 1656 only when domain is non-null and the int at offset 1660 is
    /// non-zero. Otherwise it records Usage and returns -1, so callers must treat negative results
    /// as failure.
    /// </summary>
    internal static unsafe int GetDomainNodeCount(Domain* domain)
    {
        StatusCode a;
        if (domain != null && (uint)(*(int*)((nint)domain + 1660)) > 0u)
        {
            a = StatusCode.Ok;
        }
        else
        {
            a = StatusCode.Usage;
        }
        if (SetStatus(a) != StatusCode.Ok)
        {
            return -1;
        }
        return *(int*)((nint)domain + 1656);
    }

    internal static unsafe NodeTable2* CreateNodeTable(GraphNode** nodes, double min_probability)
    {
        // Builds a 48-byte header with this layout: min_probability at 0, a zeroed double at 8,
        // the caller's node array at 16 and its count at 20, entry capacity 64 at 28, bucket count
        // 31 at 32, and the entry, bucket and per-node arrays at 36, 40 and 44. The three array
        // pointers are zeroed before anything is allocated. If a later allocation fails,
        // DestroyNodeTable therefore sees zero for every part that was never created.
        NodeTable2* a = (NodeTable2*)AllocateMemory(48u);
        if (a == null)
        {
            return null;
        }
        *(int*)((nint)a + 16) = (int)nodes;
        *(int*)((nint)a + 20) = (int)CountNodes(nodes);
        *(double*)a = min_probability;
        *(double*)((nint)a + 8) = 0;
        *(int*)((nint)a + 24) = 0;
        *(int*)((nint)a + 36) = 0;
        *(int*)((nint)a + 28) = 64;
        *(int*)((nint)a + 40) = 0;
        *(int*)((nint)a + 32) = 31;
        *(int*)((nint)a + 44) = 0;
        void* b;
        uint c;
        void* d;
        uint e;
        // The entry array is 1024 bytes, which is 64 entries of 16 bytes each. ResizeNodeTable
        // uses the same 16-byte entry size.
        void* f = AllocateMemory(1024u);
        *(int*)((nint)a + 36) = (int)f;
        if (f != null)
        {
            e = (uint)(*(int*)((nint)a + 32));
            int i;
            // Any element count above 0x3FFFFFFF would wrap when multiplied by 4. For such counts
            // the size becomes -1, which is passed on as uint.MaxValue instead of a small wrapped
            // size.
            if (e > 1073741823u)
            {
                i = -1;
            }
            else
            {
                i = (int)e << 2;
            }
            d = AllocateMemory((uint)i);
            *(int*)((nint)a + 40) = (int)d;
            if (d != null)
            {
                c = (uint)(*(int*)((nint)a + 20));
                int j;
                if (c > 1073741823u)
                {
                    j = -1;
                }
                else
                {
                    j = (int)c << 2;
                }
                b = AllocateMemory((uint)j);
                *(int*)((nint)a + 44) = (int)b;
                if (b != null)
                {
                    // Runs only after all three arrays exist, so the table is cleared into a
                    // usable state before it is returned.
                    ClearNodeTable(a);
                    return a;
                }
            }
        }
        DestroyNodeTable(a);
        return null;
    }

    /// <summary>
    /// Trial division. Even numbers are prime only if they equal 2. Odd numbers are tested against
    /// odd divisors from 3 up to floor(sqrt(n)). For 25 the limit is 5: 3 does not divide it and 5
    /// does, so the result is 0. For 7 the limit is 2, the loop never runs, and the result is 1.
    /// </summary>
    internal static int IsPrime(uint n)
    {
        if ((n & 1u) == 0u)
        {
            return n == 2u ? 1 : 0;
        }
        uint a;
        uint b = (uint)Math.Floor(Math.Sqrt(n));
        a = 3u;
        while (a <= b)
        {
            if (n % a == 0u)
            {
                return 0;
            }
            a = a + 2u;
        }
        return 1;
    }

    /// <summary>
    /// Grows the table by doubling its entry capacity. The bucket count becomes the smallest prime
    /// at or above the old capacity minus one. For example, a capacity of 64 starts from 63 and
    /// steps up to the prime 67. The entries are then reallocated to 128 × 16 = 2048 bytes.
    /// </summary>
    internal static unsafe StatusCode ResizeNodeTable(NodeTable2* collection)
    {
        uint a = (uint)(*(int*)((nint)collection + 28) - 1);
        if (IsPrime(a) == 0)
        {
            do
            {
                a = a + 1u;
            } while (IsPrime(a) == 0);
        }
        int f;
        if (a > 1073741823u)
        {
            f = -1;
        }
        else
        {
            f = (int)a << 2;
        }
        uint b;
        // The new bucket array is allocated before the entry array is reallocated. If either step
        // fails, the table keeps its old buckets, and the new buckets are freed on the second
        // failure.
        configuration_structure** c = (configuration_structure**)AllocateMemory((uint)f);
        if (c == null)
        {
            return GetStatus();
        }
        b = (uint)(*(int*)((nint)collection + 28) << 1);
        configuration_structure* d;
        uint e;
        // 0x0FFFFFFF is the largest capacity whose 16-byte entries fit in 32 bits. Anything larger
        // requests uint.MaxValue bytes.
        if (b > 268435455u)
        {
            e = uint.MaxValue;
        }
        else
        {
            e = (uint)((int)b * 16);
        }
        d = (configuration_structure*)ReallocateMemory((void*)*(int*)((nint)collection + 36), e);
        if (d == null)
        {
            free((void*)c);
            return GetStatus();
        }
        *(int*)((nint)collection + 36) = (int)d;
        *(int*)((nint)collection + 28) = (int)b;
        // The old bucket array is freed only after both allocations succeed. ClearNodeTable then
        // resets the new buckets, because nothing in them carries over from the old ones.
        free((void*)*(int*)((nint)collection + 40));
        *(int*)((nint)collection + 40) = (int)c;
        *(int*)((nint)collection + 32) = (int)a;
        ClearNodeTable(collection);
        return StatusCode.Ok;
    }

    internal static void ResetWorstBound()
    {
        InitialPrimaryBound = double.PositiveInfinity;
    }

    internal static void SnapshotPrimaryBound()
    {
        PrimaryBound = InitialPrimaryBound;
    }

    /// <summary>
    /// Maps an unordered pair to one slot, so (i, j) and (j, i) give the same result. With m the
    /// larger and s the smaller value, the index is s + m(m+3)/2 + 1. Traced: (0,0)→1, (1,0)→3,
    /// (1,1)→4, (2,0)→6, (2,1)→7, (2,2)→8.
    /// </summary>
    internal static unsafe uint ComputeTriangularIndex(NodeTable* table, uint i, uint j)
    {
        if (j > i)
        {
            return i + ((j + 3u) * j >> 1) + 1u;
        }
        return j + ((i + 3u) * i >> 1) + 1u;
    }

    /// <summary>
    /// Starts from x0 and adds vector[h] × c_data[pair index of (j, h)] for each of the n indices h
    /// in H1. The pair index uses the same formula as ComputeTriangularIndex. The sum of absolute
    /// values is tracked alongside the sum itself.
    /// </summary>
    internal static unsafe double ComputeWeightedSum(NodeTable* table, double* c_data, uint j, double* vector, uint* H1, uint n, double x0)
    {
        uint a;
        uint b;
        double c = x0;
        double d = Math.Abs(x0);
        b = 0u;
        double e;
        if (0u < n)
        {
            do
            {
                uint i;
                double f;
                // H1 holds 4-byte indices, vector and c_data hold 8-byte doubles, and the byte
                // offsets are computed by hand.
                uint h = (uint)(*(int*)((int)(b * 4u) + (nint)H1));
                a = h;
                if (j > a)
                {
                    i = a + ((j + 3u) * j >> 1) + 1u;
                }
                else
                {
                    i = j + ((a + 3u) * a >> 1) + 1u;
                }
                f = *(double*)((int)(h * 8u) + (nint)vector) * *(double*)((int)(i * 8u) + (nint)c_data);
                c = f + c;
                d = Math.Abs(f) + d;
                b = b + 1u;
            } while (b < n);
        }
        // Treats a sum that is tiny compared with its summed magnitudes as cancellation noise. For
        // example, with x0 = 1 and one term of −(1 − 1e-15), the sum is about 1e-15, while the
        // threshold is about 2 × 5e-14. The result is therefore 0.
        if (Math.Abs(c) < d * 4.9960036108132044E-14)
        {
            e = 0;
        }
        else
        {
            e = c;
        }
        return e;
    }

    /// <summary>
    /// Scales level + 1 nested dimensions of A by B. Each ControlData record gives a count at
    /// offset 0 and a stride in floats at offset 4. For example, records {2, 3} and {3, 1} at level
    /// 1 visit two rows 3 floats apart, with 3 consecutive floats in each row, so 6 floats are
    /// scaled.
    /// </summary>
    internal static unsafe void MultiplyScalarRecursive(float* A, float B, ControlData* control_data, uint level)
    {
        uint a = (uint)(*(int*)control_data);
        uint b = (uint)(*(int*)((nint)control_data + 4));
        int i;
        ControlData* d;
        uint e;
        if (level == 0u)
        {
            if (a > 0u)
            {
                int f;
                // The factor is widened to double once, and each product is rounded back to float
                // when it is stored.
                double g = B;
                f = (int)b * 4;
                do
                {
                    *A = (float)(*A * g);
                    a = a - 1u;
                    A = (float*)(f + (nint)A);
                } while (a > 0u);
            }
        }
        else
        {
            if (a > 0u)
            {
                e = level - 1u;
                // Recursion moves to the next 12-byte record, so the records must be laid out in
                // order from outer to inner dimension, with at least level + 1 of them.
                d = (ControlData*)((nint)control_data + 12);
                i = (int)(b * 4);
                do
                {
                    MultiplyScalarRecursive(A, B, d, e);
                    a = a - 1u;
                    A = (float*)(i + (nint)A);
                } while (a > 0u);
            }
        }
    }

    /// <summary>
    /// Works like MultiplyScalarRecursive, except that level 0 handles two dimensions in one nested
    /// loop. It reads the current record and also the next record's count and stride at offsets 12
    /// and 16. It therefore covers level + 2 dimensions and needs that many records.
    /// </summary>
    internal static unsafe void MultiplyScalarAtLevel(float* A, float B, ControlData* control_data, uint level)
    {
        uint a = (uint)(*(int*)control_data);
        uint b;
        float* c;
        uint d;
        uint e = (uint)(*(int*)((nint)control_data + 4));
        int f;
        ControlData* g;
        uint h;
        if (level == 0u)
        {
            d = (uint)(*(int*)((nint)control_data + 12));
            int i;
            double j;
            int k;
            uint l = (uint)(*(int*)((nint)control_data + 16));
            if (a > 0u)
            {
                k = (int)(e * 4);
                do
                {
                    c = A;
                    b = d;
                    if (d > 0u)
                    {
                        j = B;
                        i = (int)(l * 4);
                        do
                        {
                            *c = (float)(*c * j);
                            b = b - 1u;
                            c = (float*)(i + (nint)c);
                        } while (b > 0u);
                    }
                    a = a - 1u;
                    A = (float*)(k + (nint)A);
                } while (a > 0u);
            }
        }
        else
        {
            if (a > 0u)
            {
                h = level - 1u;
                g = (ControlData*)((nint)control_data + 12);
                f = (int)(e * 4);
                do
                {
                    MultiplyScalarAtLevel(A, B, g, h);
                    a = a - 1u;
                    A = (float*)(f + (nint)A);
                } while (a > 0u);
            }
        }
    }

    /// <summary>
    /// Multiplies every innermost run of `length` consecutive floats in A, element by element, by
    /// the same first `length` floats of B. The runs are located through level + 2 dimensions of
    /// records, in the same way as MultiplyScalarAtLevel. B never advances, so every run reuses the
    /// same factors.
    /// </summary>
    internal static unsafe void MultiplyElementwise(float* A, float* B, uint length, ControlData* control_data, uint level)
    {
        uint a = (uint)(*(int*)control_data);
        float* b;
        float* c;
        uint d;
        uint e;
        uint f;
        uint g = (uint)(*(int*)((nint)control_data + 4));
        int h;
        ControlData* i;
        uint j;
        if (level == 0u)
        {
            f = (uint)(*(int*)((nint)control_data + 12));
            int k;
            int l;
            int m;
            uint n = (uint)(*(int*)((nint)control_data + 16));
            if (a > 0u)
            {
                m = (int)(g * 4);
                do
                {
                    c = A;
                    e = f;
                    if (f > 0u)
                    {
                        l = (int)(n * 4);
                        do
                        {
                            if (0u < length)
                            {
                                b = c;
                                // B is addressed through its byte distance from the walking
                                // pointer b, so b and that distance together select the matching B
                                // element.
                                k = (int)((nint)B - (nint)c);
                                d = length;
                                do
                                {
                                    *b = (float)((double)(*(float*)(k + (nint)b)) * (double)((float)(*b)));
                                    b = (float*)((nint)b + 4);
                                    d = d - 1u;
                                } while (d > 0u);
                            }
                            e = e - 1u;
                            c = (float*)(l + (nint)c);
                        } while (e > 0u);
                    }
                    a = a - 1u;
                    A = (float*)(m + (nint)A);
                } while (a > 0u);
            }
        }
        else
        {
            if (a > 0u)
            {
                j = level - 1u;
                i = (ControlData*)((nint)control_data + 12);
                h = (int)(g * 4);
                do
                {
                    MultiplyElementwise(A, B, length, i, j);
                    a = a - 1u;
                    A = (float*)(h + (nint)A);
                } while (a > 0u);
            }
        }
    }

    /// <summary>
    /// Multiplies the strided elements of A by consecutive floats of B, one B value per leaf
    /// element, in traversal order. The returned pointer is just past the last B value consumed.
    /// Recursive calls thread it on so that the next block continues where the previous one
    /// stopped. A 2×3 walk consumes 6 floats of B.
    /// </summary>
    internal static unsafe float* MultiplyByVectorRecursive(float* A, float* B, ControlData* control_data, uint level)
    {
        uint a = (uint)(*(int*)control_data);
        uint b = (uint)(*(int*)((nint)control_data + 4));
        int i;
        ControlData* d;
        uint e;
        if (level == 0u)
        {
            if (a > 0u)
            {
                int f = (int)(b * 4);
                do
                {
                    *A = (float)((double)(*A) * (double)(*B));
                    a = a - 1u;
                    A = (float*)(f + (nint)A);
                    B = (float*)((nint)B + 4);
                } while (a > 0u);
            }
        }
        else
        {
            if (a > 0u)
            {
                e = level - 1u;
                d = (ControlData*)((nint)control_data + 12);
                i = (int)(b * 4);
                do
                {
                    B = MultiplyByVectorRecursive(A, B, d, e);
                    a = a - 1u;
                    A = (float*)(i + (nint)A);
                } while (a > 0u);
            }
        }
        return B;
    }

    /// <summary>
    /// At level 0, each element of the outer dimension takes one B value and applies it to the
    /// whole inner strided run beneath it. B then advances by one float. It returns the advanced B
    /// so that sibling blocks continue from the next factor.
    /// </summary>
    internal static unsafe float* ScaleByVectorElement(float* A, float* B, ControlData* control_data, uint level)
    {
        uint a = (uint)(*(int*)control_data);
        uint b;
        float* c;
        uint d;
        uint e = (uint)(*(int*)((nint)control_data + 4));
        int f;
        ControlData* g;
        uint h;
        if (level == 0u)
        {
            d = (uint)(*(int*)((nint)control_data + 12));
            int i;
            double j;
            float k;
            int l;
            uint m = (uint)(*(int*)((nint)control_data + 16));
            if (a > 0u)
            {
                l = (int)(e * 4);
                do
                {
                    c = A;
                    k = *B;
                    b = d;
                    if (d > 0u)
                    {
                        j = k;
                        i = (int)(m * 4);
                        do
                        {
                            *c = (float)(*c * j);
                            b = b - 1u;
                            c = (float*)(i + (nint)c);
                        } while (b > 0u);
                    }
                    a = a - 1u;
                    A = (float*)(l + (nint)A);
                    B = (float*)((nint)B + 4);
                } while (a > 0u);
            }
        }
        else
        {
            if (a > 0u)
            {
                h = level - 1u;
                g = (ControlData*)((nint)control_data + 12);
                f = (int)(e * 4);
                do
                {
                    B = ScaleByVectorElement(A, B, g, h);
                    a = a - 1u;
                    A = (float*)(f + (nint)A);
                } while (a > 0u);
            }
        }
        return B;
    }

    /// <summary>
    /// At level 0, the current record's count is used as a contiguous run length e, and its stride
    /// is not read. Each of the next record's blocks has its first e floats multiplied by
    /// B[0..e-1]. B advances by e only once, after all blocks, so every block at this level shares
    /// the same e factors.
    /// </summary>
    internal static unsafe float* MultiplyStridedBlocks(float* A, float* B, ControlData* control_data, uint level)
    {
        float* a;
        uint b;
        uint c;
        uint d;
        uint e;
        int f;
        ControlData* g;
        uint h;
        uint i;
        if (level == 0u)
        {
            e = (uint)(*(int*)control_data);
            c = (uint)(*(int*)((nint)control_data + 12));
            int j;
            int k;
            uint l = (uint)(*(int*)((nint)control_data + 16));
            if (c > 0u)
            {
                k = (int)(l * 4);
                do
                {
                    if (0u < e)
                    {
                        a = A;
                        j = (int)((nint)B - (nint)A);
                        d = e;
                        do
                        {
                            *a = (float)((double)(*(float*)(j + (nint)a)) * (double)((float)(*a)));
                            a = (float*)((nint)a + 4);
                            d = d - 1u;
                        } while (d > 0u);
                    }
                    c = c - 1u;
                    A = (float*)(k + (nint)A);
                } while (c > 0u);
            }
            B = (float*)((int)(e * 4u) + (nint)B);
        }
        else
        {
            b = (uint)(*(int*)control_data);
            i = (uint)(*(int*)((nint)control_data + 4));
            if (b > 0u)
            {
                h = level - 1u;
                g = (ControlData*)((nint)control_data + 12);
                f = (int)(i * 4);
                do
                {
                    B = MultiplyStridedBlocks(A, B, g, h);
                    b = b - 1u;
                    A = (float*)(f + (nint)A);
                } while (b > 0u);
            }
        }
        return B;
    }

    /// <summary>
    /// Descends level1 records. At that depth, every element k of the current dimension, together
    /// with the sub-block under it, is multiplied by B[k], and B advances by the dimension's count.
    /// Both branches compute the same product. The stride-1 branch hands the whole contiguous run
    /// to MultiplyElementwise so that its innermost loop runs over k, while the other branch scales
    /// each sub-block by a scalar.
    /// </summary>
    internal static unsafe float* MultiplyByTwoLevels(float* A, float* B, ControlData* control_data, uint level1, uint level2)
    {
        uint a = (uint)(*(int*)control_data);
        uint b = (uint)(*(int*)((nint)control_data + 4));
        int i;
        ControlData* d;
        uint e;
        if (level1 == 0u)
        {
            if (b == 1u)
            {
                MultiplyElementwise(A, B, a, (ControlData*)((nint)control_data + 12), level2);
                // MultiplyElementwise does not advance B, so it is moved here by the a factors
                // used.
                B = (float*)((int)(a * 4u) + (nint)B);
            }
            else
            {
                if (a > 0u)
                {
                    int f;
                    ControlData* g = (ControlData*)((nint)control_data + 12);
                    f = (int)(b * 4);
                    do
                    {
                        MultiplyScalarAtLevel(A, *B, g, level2);
                        a = a - 1u;
                        A = (float*)(f + (nint)A);
                        B = (float*)((nint)B + 4);
                    } while (a > 0u);
                }
            }
        }
        else
        {
            if (a > 0u)
            {
                e = level1 - 1u;
                d = (ControlData*)((nint)control_data + 12);
                i = (int)(b * 4);
                do
                {
                    B = MultiplyByTwoLevels(A, B, d, e, level2);
                    a = a - 1u;
                    A = (float*)(i + (nint)A);
                } while (a > 0u);
            }
        }
        return B;
    }

    /// <summary>
    /// Adds B to level + 1 nested dimensions of A. The records are walked in the same way as in
    /// MultiplyScalarRecursive, and each sum is done in double and stored as float.
    /// </summary>
    internal static unsafe void AddScalarRecursive(float* A, float B, ControlData* control_data, uint level)
    {
        uint a = (uint)(*(int*)control_data);
        uint b = (uint)(*(int*)((nint)control_data + 4));
        int i;
        ControlData* d;
        uint e;
        if (level == 0u)
        {
            if (a > 0u)
            {
                int f;
                double g = B;
                f = (int)(b * 4);
                do
                {
                    *A = (float)(*A + g);
                    a = a - 1u;
                    A = (float*)(f + (nint)A);
                } while (a > 0u);
            }
        }
        else
        {
            if (a > 0u)
            {
                e = level - 1u;
                d = (ControlData*)((nint)control_data + 12);
                i = (int)(b * 4);
                do
                {
                    AddScalarRecursive(A, B, d, e);
                    a = a - 1u;
                    A = (float*)(i + (nint)A);
                } while (a > 0u);
            }
        }
    }

    /// <summary>
    /// Walks level1 records over an array of doubles. A_c's stride is the record's stride
    /// multiplied by the int at c + 8. At depth 0 it calls ScaleDoubleBlock with level2, then
    /// advances the address held at c + 4 by the int at c + 12, counted in doubles. Each later leaf
    /// call therefore starts at the next position of that second array.
    /// </summary>
    internal static unsafe void ScaleDoubleBlocks(cg_control_t* c, double* A_c, ControlData* control_data, uint level1, uint level2)
    {
        if (level1 == 0u)
        {
            ScaleDoubleBlock(c, A_c, control_data, level2);
            *(int*)((nint)c + 4) = *(int*)((nint)c + 4) + (*(int*)((nint)c + 12) * 8);
        }
        else
        {
            uint a = (uint)(*(int*)control_data);
            int b;
            ControlData* d;
            uint e;
            uint f = (uint)((*(int*)((nint)c + 8) * *(int*)((nint)control_data + 4)));
            if (a > 0u)
            {
                e = level1 - 1u;
                d = (ControlData*)((nint)control_data + 12);
                b = (int)(f * 8);
                do
                {
                    ScaleDoubleBlocks(c, A_c, d, e, level2);
                    a = a - 1u;
                    A_c = (double*)(b + (nint)A_c);
                } while (a > 0u);
            }
        }
    }

    /// <summary>
    /// Initializes the control block, then applies evidence and sums, but only when the int at
    /// offset 16 is non-zero. If that int is zero, it returns Ok right after initialization. Any
    /// failing step stops the sequence and returns the recorded status.
    /// </summary>
    internal static unsafe StatusCode Propagate(ControlBlock* control, int use_evidence)
    {
        if (InitializeControlBlock(control) != StatusCode.Ok)
        {
            return GetStatus();
        }
        if (*(int*)((nint)control + 16) != 0)
        {
            if (ApplyEvidenceToControlBlock(control, use_evidence) != StatusCode.Ok || SumControlBlock(control) != StatusCode.Ok)
            {
                return GetStatus();
            }
        }
        return StatusCode.Ok;
    }

    /// <summary>
    /// The int at offset 12 of A chooses the argument positions passed to CreateEdgeEntry. Zero
    /// puts A and B in the first and third slots, and non-zero puts them in the second and fourth.
    /// The control block is freed whether Propagate succeeds or not, and Propagate's status is
    /// returned.
    /// </summary>
    internal static unsafe StatusCode MultiplyAndPropagate(NodeTable* A, NodeTable* B)
    {
        ControlBlock* a;
        if (*(int*)((nint)A + 12) == 0)
        {
            a = CreateEdgeEntry(A, null, B, null, 0);
        }
        else
        {
            a = CreateEdgeEntry(null, A, null, B, 0);
        }
        if (a == null)
        {
            return GetStatus();
        }
        StatusCode b = Propagate(a, 0);
        FreeControlBlock(a);
        return b;
    }

    /// <summary>
    /// Always uses the first-and-third slot form of CreateEdgeEntry. It sums without initializing
    /// or applying evidence, then frees the block and returns the sum's status.
    /// </summary>
    internal static unsafe StatusCode MultiplyAndGetSum(NodeTable* A, NodeTable* B)
    {
        ControlBlock* a = CreateEdgeEntry(A, null, B, null, 0);
        if (a == null)
        {
            return GetStatus();
        }
        StatusCode b = SumControlBlock(a);
        FreeControlBlock(a);
        return b;
    }

    /// <summary>
    /// Blocks from CreateStateControlBlock must be released with FreeStateControlBlock, not
    /// FreeControlBlock. Both the propagate and sum variants keep this pairing.
    /// </summary>
    internal static unsafe StatusCode MultiplyWithStatePropagate(NodeTable* A, NodeTable* B, ControlBlock* c)
    {
        ControlBlock* a = CreateStateControlBlock(c, A, B);
        if (a == null)
        {
            return GetStatus();
        }
        StatusCode b = Propagate(a, 0);
        FreeStateControlBlock(a);
        return b;
    }

    internal static unsafe StatusCode MultiplyWithStateSum(NodeTable* A, NodeTable* B, ControlBlock* c)
    {
        ControlBlock* a = CreateStateControlBlock(c, A, B);
        if (a == null)
        {
            return GetStatus();
        }
        StatusCode b = SumControlBlock(a);
        FreeStateControlBlock(a);
        return b;
    }

    internal static void ResetLastBound()
    {
        InitialLastBound = double.PositiveInfinity;
    }

    internal static void SnapshotLastBound()
    {
        LastBound = InitialLastBound;
    }

    /// <summary>
    /// Accepts only these combinations: Chance or Decision with Discrete or Continuous kind;
    /// Function with Discrete or Other; and Utility, which is always created with kind Other. Every
    /// other combination, such as Chance with Other, records Usage and returns null. All nodes are
    /// created as Labelled and not internal.
    /// </summary>
    internal static unsafe GraphNode* TryCreateNode(Domain* domain, NodeCategory category, NodeKind kind)
    {
        StatusCode a;
        StatusCode b;
        if (domain == null)
        {
            b = StatusCode.Usage;
        }
        else
        {
            b = StatusCode.Ok;
        }
        if (SetStatus(b) != StatusCode.Ok)
        {
            return null;
        }
        if (category == NodeCategory.Chance || category == NodeCategory.Decision)
        {
            if (kind == NodeKind.Discrete || kind == NodeKind.Continuous)
            {
                return AllocateNode(domain, category, kind, NodeSubtype.Labelled, 0);
            }
        }
        if (category == NodeCategory.Function && (kind == NodeKind.Discrete || kind == NodeKind.Other))
        {
            return AllocateNode(domain, NodeCategory.Function, kind, NodeSubtype.Labelled, 0);
        }
        if (category == NodeCategory.Utility)
        {
            a = StatusCode.Ok;
        }
        else
        {
            a = StatusCode.Usage;
        }
        if (SetStatus(a) != StatusCode.Ok)
        {
            return null;
        }
        return AllocateNode(domain, category, NodeKind.Other, NodeSubtype.Labelled, 0);
    }

    /// <summary>
    /// Validates the request against the domain's counters, charges the node against the domain's
    /// node limit unless internalNode is set, and allocates and initializes a 320-byte record. It
    /// then updates the domain's counters and links the node in. Every failure returns null, with
    /// the status set either here or by AllocateMemory.
    /// </summary>
    internal static unsafe GraphNode* AllocateNode(Domain* home, NodeCategory category, NodeKind kind, NodeSubtype subtype, int internalNode)
    {
        GraphNode* a;
        int b;
        // A node normally weighs 1 against the node limit. Continuous nodes and Interval-subtype
        // nodes weigh 2.
        if (kind != NodeKind.Continuous && subtype != NodeSubtype.Interval)
        {
            b = 1;
        }
        else
        {
            b = 2;
        }
        switch (category)
        {
        case NodeCategory.Function:
            break;
        case NodeCategory.Instance:
            break;
        default:
            // Function and Instance nodes skip this check. Other categories are rejected with
            // InvalidKind when the kind is Continuous or the counter at 576 is non-zero. The
            // exception is a Chance node while the counters at 584 and 588 are both zero. Those
            // counters are the ones incremented further down for each kind and category.
            if (category != NodeCategory.Chance || (uint)(*(int*)((nint)home + 588) + *(int*)((nint)home + 584)) > 0u)
            {
                if (kind == NodeKind.Continuous || (uint)(*(int*)((nint)home + 576)) > 0u)
                {
                    SetStatus(StatusCode.InvalidKind);
                    return null;
                }
            }
            break;
        }
        // When the counter at 592 is non-zero and those at 584 and 588 are zero, Decision and
        // Utility nodes are allowed only if CheckDomainOrder returns non-zero.
        if ((uint)(*(int*)((nint)home + 592)) > 0u && *(int*)((nint)home + 588) + *(int*)((nint)home + 584) == 0)
        {
            if (category == NodeCategory.Decision || category == NodeCategory.Utility)
            {
                if (CheckDomainOrder(home) == 0)
                {
                    SetStatus(StatusCode.InvalidCategory);
                    return null;
                }
            }
        }
        int c;
        uint d;
        uint e;
        uint f;
        if (internalNode == 0)
        {
            f = (uint)(*(int*)((nint)home + 1772));
            if (f > 0u)
            {
                e = (uint)(*(int*)((nint)home + 1768));
                int h;
                // The limit at 1772 applies only when it is non-zero. An addition that would
                // overflow becomes uint.MaxValue, which exceeds any limit. For example, a running
                // total of 99 with a limit of 100 and a weight of 2 gives 101, so
                // NodeLimitExceeded is recorded.
                if ((uint)b > uint.MaxValue - e)
                {
                    h = -1;
                }
                else
                {
                    h = (int)((uint)((int)e + b));
                }
                if ((uint)h > f)
                {
                    SetStatus(StatusCode.NodeLimitExceeded);
                    return null;
                }
            }
        }
        // The running total at 1768 is charged only after the allocation succeeds, so a failed
        // allocation does not use up part of the limit. In the field setup that follows, -1 marks
        // unset indices at 80, 164, 204 and 244, two doubles are set to -1, and the float at 76
        // starts at 1.
        a = (GraphNode*)AllocateMemory(320u);
        if (a == null)
        {
            return null;
        }
        if (internalNode == 0)
        {
            *(int*)((nint)home + 1768) = *(int*)((nint)home + 1768) + b;
        }
        *(int*)a = (int)home;
        *(int*)((nint)a + 4) = (int)category;
        *(int*)((nint)a + 8) = (int)kind;
        *(int*)((nint)a + 16) = (int)0;
        *(int*)((nint)a + 24) = (int)0;
        *(int*)((nint)a + 20) = (int)0;
        *(int*)((nint)a + 28) = (int)0;
        *(int*)((nint)a + 32) = (int)0;
        *(int*)((nint)a + 36) = (int)0;
        *(int*)((nint)a + 40) = (int)0;
        *(int*)((nint)a + 48) = (int)0;
        *(int*)((nint)a + 44) = (int)0;
        *(int*)((nint)a + 52) = (int)0;
        *(int*)((nint)a + 56) = (int)0;
        *(int*)((nint)a + 60) = (int)0;
        *(int*)((nint)a + 64) = (int)0;
        *(int*)((nint)a + 68) = (int)0;
        *(int*)((nint)a + 72) = (int)0;
        *(float*)((nint)a + 76) = (float)1;
        *(int*)((nint)a + 80) = (int)(-1);
        *(int*)((nint)a + 84) = (int)0;
        *(int*)((nint)a + 88) = (int)0;
        *(int*)((nint)a + 92) = (int)0;
        *(int*)((nint)a + 96) = (int)0;
        *(int*)((nint)a + 100) = (int)0;
        *(int*)((nint)a + 104) = (int)0;
        *(int*)((nint)a + 108) = (int)0;
        *(int*)((nint)a + 116) = (int)0;
        *(int*)((nint)a + 112) = (int)0;
        *(int*)((nint)a + 120) = (int)0;
        *(int*)((nint)a + 124) = (int)0;
        *(int*)((nint)a + 128) = (int)0;
        *(int*)((nint)a + 132) = (int)0;
        *(int*)((nint)a + 136) = (int)0;
        *(sbyte*)((nint)a + 140) = unchecked((sbyte)(-1));
        *(int*)((nint)a + 148) = (int)0;
        *(int*)((nint)a + 144) = (int)0;
        *(int*)((nint)a + 156) = (int)0;
        *(int*)((nint)a + 152) = (int)0;
        *(int*)((nint)a + 160) = (int)0;
        *(int*)((nint)a + 164) = (int)(-1);
        *(double*)((nint)a + 176) = (double)(-1);
        *(double*)((nint)a + 168) = (double)(-1);
        *(int*)((nint)a + 188) = (int)0;
        *(int*)((nint)a + 184) = (int)0;
        *(int*)((nint)a + 192) = (int)0;
        *(int*)((nint)a + 196) = (int)0;
        *(int*)((nint)a + 200) = (int)0;
        *(int*)((nint)a + 204) = (int)(-1);
        *(int*)((nint)a + 208) = (int)0;
        *(int*)((nint)a + 216) = (int)0;
        *(int*)((nint)a + 212) = (int)0;
        *(int*)((nint)a + 220) = (int)0;
        *(int*)((nint)a + 224) = (int)0;
        *(int*)((nint)a + 228) = (int)0;
        *(int*)((nint)a + 232) = (int)0;
        *(int*)((nint)a + 236) = (int)0;
        *(int*)((nint)a + 240) = (int)0;
        *(int*)((nint)a + 244) = (int)(-1);
        // The tail of the record depends on the kind. Discrete nodes store their weight b at 248
        // and their subtype at 288. Continuous nodes zero a few fields. Any other kind zeroes four
        // floats and sets the bytes at 280 and 281 to -1.
        switch (kind)
        {
        case NodeKind.Discrete:
            *(int*)((nint)a + 248) = (int)((uint)b);
            *(int*)((nint)a + 252) = (int)0;
            *(int*)((nint)a + 256) = (int)0;
            *(int*)((nint)a + 260) = (int)0;
            *(int*)((nint)a + 264) = (int)(-1);
            *(int*)((nint)a + 268) = (int)0;
            *(int*)((nint)a + 272) = (int)(-1);
            *(int*)((nint)a + 276) = (int)0;
            *(int*)((nint)a + 280) = (int)0;
            *(int*)((nint)a + 284) = (int)(-1);
            *(int*)((nint)a + 288) = (int)subtype;
            *(int*)((nint)a + 292) = (int)0;
            *(int*)((nint)a + 296) = (int)0;
            break;
        case NodeKind.Continuous:
            *(int*)((nint)a + 252) = (int)0;
            *(int*)((nint)a + 248) = (int)0;
            *(int*)((nint)a + 272) = (int)0;
            *(int*)((nint)a + 276) = (int)0;
            *(int*)((nint)a + 280) = (int)0;
            *(int*)((nint)a + 296) = (int)0;
            break;
        default:
            *(float*)((nint)a + 260) = (float)0;
            *(float*)((nint)a + 256) = (float)0;
            *(float*)((nint)a + 252) = (float)0;
            *(float*)((nint)a + 248) = (float)0;
            *(sbyte*)((nint)a + 281) = unchecked((sbyte)(-1));
            *(sbyte*)((nint)a + 280) = unchecked((sbyte)(-1));
            *(int*)((nint)a + 284) = (int)0;
            *(int*)((nint)a + 288) = (int)0;
            *(int*)((nint)a + 292) = (int)0;
            *(int*)((nint)a + 296) = (int)0;
            *(int*)((nint)a + 300) = (int)0;
            *(int*)((nint)a + 304) = (int)0;
            break;
        }
        // Nodes with a non-negative kind, and Utility nodes, invalidate the domain. For a
        // non-negative kind, the buffer whose address is held at offset 660 is also freed, and
        // that slot is cleared so it is not freed twice.
        if (kind >= 0 || category == NodeCategory.Utility)
        {
            InvalidateDomain(home);
        }
        if (*(int*)((nint)a + 8) >= 0)
        {
            d = (uint)(*(int*)((nint)home + 660));
            if (d != 0u)
            {
                free((void*)d);
                *(int*)((nint)home + 660) = (int)0;
            }
        }
        *(int*)((nint)home + 568) = *(int*)((nint)home + 568) + 1;
        // The node's number is the domain counter at 568 after incrementing. If the counter held
        // 4, the new node gets 5.
        uint g = (uint)(*(int*)((nint)home + 568));
        *(int*)((nint)a + 12) = (int)g;
        // Categories are shifted by 5, so the five categories from enum value 5 onward each
        // increment their own counter. Any other category increments none of them.
        switch (*(int*)((nint)a + 4) - 5)
        {
        case 0:
            *(int*)((nint)home + 592) = *(int*)((nint)home + 592) + 1;
            break;
        case 1:
            *(int*)((nint)home + 596) = *(int*)((nint)home + 596) + 1;
            break;
        case 2:
            *(int*)((nint)home + 580) = *(int*)((nint)home + 580) + 1;
            break;
        case 3:
            *(int*)((nint)home + 584) = *(int*)((nint)home + 584) + 1;
            break;
        case 4:
            *(int*)((nint)home + 588) = *(int*)((nint)home + 588) + 1;
            break;
        }
        // Kind 0 increments the counter at 572, and a positive kind increments the one at 576. The
        // node is then pushed onto the head of the domain's list at 564, with the old head stored
        // in the node's link at 312. GetFirstNode and GetNextNode therefore return nodes newest
        // first.
        c = *(int*)((nint)a + 8);
        if (c == 0)
        {
            *(int*)((nint)home + 572) = *(int*)((nint)home + 572) + 1;
        }
        else
        {
            if (c > 0)
            {
                *(int*)((nint)home + 576) = *(int*)((nint)home + 576) + 1;
            }
        }
        *(int*)((nint)a + 312) = *(int*)((nint)home + 564);
        *(int*)((nint)home + 564) = (int)a;
        return a;
    }

    internal static void ResetCurrentBound()
    {
        InitialCurrentBound = double.PositiveInfinity;
    }

    internal static void SnapshotCurrentBound()
    {
        CurrentBound = InitialCurrentBound;
    }

    /// <summary>
    /// The array header holds the element pointer at 0 and the capacity at 4. Storage grows to
    /// exactly size slots only when the capacity is smaller, and it never shrinks. Sizes above
    /// 0x3FFFFFFF request uint.MaxValue bytes so the 4-byte multiply cannot wrap. Both the no-op
    /// path and a successful growth record Ok.
    /// </summary>
    internal static unsafe StatusCode EnsureNodeListCapacity(NodeList2* array, uint size)
    {
        if ((uint)(*(int*)((nint)array + 4)) < size)
        {
            uint i;
            GraphNode** a;
            if (size > 1073741823u)
            {
                i = uint.MaxValue;
            }
            else
            {
                i = (uint)((int)size << 2);
            }
            a = (GraphNode**)ReallocateMemory((void*)*(int*)array, i);
            if (a == null)
            {
                return GetStatus();
            }
            *(int*)array = (int)a;
            *(int*)((nint)array + 4) = (int)size;
        }
        return SetStatus(StatusCode.Ok);
    }

    internal static void ResetTrailBound()
    {
        InitialTrailBound = double.PositiveInfinity;
    }

    internal static void SnapshotTrailBound()
    {
        TrailBound = InitialTrailBound;
    }

    internal static void ResetCutBound()
    {
        InitialCutBound = double.PositiveInfinity;
    }

    internal static void SnapshotCutBound()
    {
        CutBound = InitialCutBound;
    }

    internal static void ResetPeakBound()
    {
        InitialPeakBound = double.PositiveInfinity;
    }

    internal static void SnapshotPeakBound()
    {
        PeakBound = InitialPeakBound;
    }

    /// <summary>
    /// Scans a null-terminated pointer array and returns the zero-based position, computed from the
    /// byte distance divided by 4. It returns -1 for a null array or when the node is missing. A
    /// null node is never matched, because the terminator ends the scan first.
    /// </summary>
    internal static unsafe int IndexOfNode(GraphNode* node, GraphNode** nodes)
    {
        if (nodes != null)
        {
            GraphNode** a = nodes;
            uint b = (uint)(*(int*)nodes);
            while (b != 0u)
            {
                if ((int)b == (nint)node)
                {
                    return (int)((nint)a - (nint)nodes >> 2);
                }
                a = (GraphNode**)((nint)a + 4);
                b = (uint)(*(int*)a);
            }
        }
        return -1;
    }

    internal static unsafe int ContainsNode(GraphNode* node, GraphNode** nodes)
    {
        int a;
        if (IndexOfNode(node, nodes) < 0)
        {
            a = 0;
        }
        else
        {
            a = 1;
        }
        return a;
    }

    /// <summary>
    /// A null or empty S1 counts as a subset of anything. A non-empty S1 is never a subset of a
    /// null S2, because ContainsNode reports 0 for it. Each element costs a linear scan of S2.
    /// </summary>
    internal static unsafe int IsSubsetOfNodes(GraphNode** S1, GraphNode** S2)
    {
        if (S1 != null)
        {
            uint a = (uint)(*(int*)S1);
            while (a != 0u)
            {
                if (ContainsNode((GraphNode*)a, S2) == 0)
                {
                    return 0;
                }
                S1 = (GraphNode**)((nint)S1 + 4);
                a = (uint)(*(int*)S1);
            }
        }
        return 1;
    }

    internal static void ResetSeedBound()
    {
        InitialSeedBound = double.PositiveInfinity;
    }

    internal static void SnapshotSeedBound()
    {
        SeedBound = InitialSeedBound;
    }

    /// <summary>
    /// The head read here is the most recently allocated node, because AllocateNode pushes new
    /// nodes at the head of this list.
    /// </summary>
    internal static unsafe GraphNode* GetFirstNode(Domain* domain)
    {
        StatusCode a;
        if (domain == null)
        {
            a = StatusCode.Usage;
        }
        else
        {
            a = StatusCode.Ok;
        }
        if (SetStatus(a) != StatusCode.Ok)
        {
            return null;
        }
        return (GraphNode*)*(int*)((nint)domain + 564);
    }

    /// <summary>
    /// Returns the link at offset 312, which is null after the last node. A null argument records
    /// Usage and also returns null, so callers cannot tell the end of the list from an error
    /// without checking the status.
    /// </summary>
    internal static unsafe GraphNode* GetNextNode(GraphNode* node)
    {
        StatusCode a;
        if (node == null)
        {
            a = StatusCode.Usage;
        }
        else
        {
            a = StatusCode.Ok;
        }
        if (SetStatus(a) != StatusCode.Ok)
        {
            return null;
        }
        return (GraphNode*)*(int*)((nint)node + 312);
    }

    internal static void ResetRootBound()
    {
        InitialRootBound = double.PositiveInfinity;
    }

    internal static void SnapshotRootBound()
    {
        RootBound = InitialRootBound;
    }

    internal static unsafe NodeKind GetNodeKind(GraphNode* node)
    {
        StatusCode a;
        if (node == null)
        {
            a = StatusCode.Usage;
        }
        else
        {
            a = StatusCode.Ok;
        }
        if (SetStatus(a) != StatusCode.Ok)
        {
            return NodeKind.Error;
        }
        return (NodeKind)(*(int*)((nint)node + 8));
    }

    internal static void ResetLeafBound()
    {
        InitialLeafBound = double.PositiveInfinity;
    }

    internal static void SnapshotLeafBound()
    {
        LeafBound = InitialLeafBound;
    }

    /// <summary>
    /// Counts entries up to the null terminator, which is not counted. A null or empty array gives
    /// 0.
    /// </summary>
    internal static unsafe uint CountNodes(GraphNode** nodes)
    {
        uint a = 0u;
        if (nodes != null && *(int*)nodes != 0)
        {
            do
            {
                a = a + 1u;
            } while (*(int*)((int)(a * 4u) + (nint)nodes) != 0);
        }
        return a;
    }

    /// <summary>
    /// Returns the last entry before the terminator, or null when the array is null or empty.
    /// </summary>
    internal static unsafe GraphNode* GetLastNode(GraphNode** L)
    {
        if (L != null && *(int*)L != 0)
        {
            GraphNode** a = (GraphNode**)((nint)L + 4);
            if (*(int*)a != 0)
            {
                do
                {
                    L = a;
                    a = (GraphNode**)((nint)L + 4);
                } while (*(int*)a != 0);
            }
            return (GraphNode*)*(int*)L;
        }
        return null;
    }

    /// <summary>
    /// Copies the entries together with their terminator, so 3 nodes take 16 bytes. A null input
    /// gives a new array holding only a terminator. The result is a new allocation that the caller
    /// owns.
    /// </summary>
    internal static unsafe GraphNode** CloneNodeList(GraphNode** nodes)
    {
        if (nodes == null)
        {
            return CreateEmptyNodeList();
        }
        GraphNode** a;
        uint b;
        uint c = CountNodes(nodes);
        b = c + 1u;
        int d;
        if (b > 1073741823u)
        {
            d = -1;
        }
        else
        {
            d = (int)b << 2;
        }
        a = (GraphNode**)AllocateMemory((uint)d);
        if (a == null)
        {
            return null;
        }
        return (GraphNode**)memcpy((void*)a, (void*)nodes, c * 4u + 4u);
    }

    internal static unsafe GraphNode** CreateEmptyNodeList()
    {
        GraphNode** a = (GraphNode**)AllocateMemory(4u);
        if (a != null)
        {
            *(int*)a = (int)0;
        }
        return a;
    }

    internal static void ResetEdgeBound()
    {
        InitialEdgeBound = double.PositiveInfinity;
    }

    internal static void SnapshotEdgeBound()
    {
        EdgeBound = InitialEdgeBound;
    }

    /// <summary>
    /// Both arrays must be non-null, because their first entries are read unchecked. They are equal
    /// only when every entry matches and both reach the terminator at the same position.
    /// </summary>
    internal static unsafe int AreNodeListsEqual(GraphNode** L1, GraphNode** L2)
    {
        uint a = (uint)(*(int*)L1);
        while ((int)a == *(int*)L2)
        {
            if (a == 0u)
            {
                return 1;
            }
            L1 = (GraphNode**)((nint)L1 + 4);
            L2 = (GraphNode**)((nint)L2 + 4);
            a = (uint)(*(int*)L1);
        }
        return 0;
    }

    internal static void ResetSinkBound()
    {
        InitialSinkBound = double.PositiveInfinity;
    }

    internal static void SnapshotSinkBound()
    {
        SinkBound = InitialSinkBound;
    }

    /// <summary>
    /// Returns 1 when the int at offset 28 of v is non-zero, otherwise 0. The read happens between
    /// LockNode(u) and UnlockNode(u).
    /// </summary>
    internal static unsafe int CompareNodeFlags(GraphNode* u, GraphNode* v)
    {
        LockNode(u);
        int a;
        if (*(int*)((nint)v + 28) == 0)
        {
            a = 0;
        }
        else
        {
            a = 1;
        }
        UnlockNode(u);
        return a;
    }
}
