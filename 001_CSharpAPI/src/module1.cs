internal static partial class Module1
{
    /// <summary>
    /// Adds strided blocks of A into B element by element. control_data points at an array of
    /// 12-byte level descriptors: an int count at +0, an int stride in doubles at +4, and the next
    /// level's descriptor at +12. Levels above zero each step A by their stride and recurse. Level
    /// zero consumes two descriptors, so a call covers level + 2 descriptors. B is added into, not
    /// cleared, so callers zero it first, as dmh does.
    /// </summary>
    internal static unsafe void dmg(double* A, double* B, uint length, hhh11214* control_data, uint level)
    {
        uint b1 = (uint)*(int*)control_data;

        if (level == 0u)
        {
            // These are the count and stride of the following descriptor. Together with b1 and s0
            // they drive a two-deep loop over blocks.
            uint b2 = (uint)*(int*)((byte*)control_data + 12);
            uint s0 = (uint)*(int*)((byte*)control_data + 4);
            uint s1 = (uint)*(int*)((byte*)control_data + 16);
            if (b1 > 0u)
            {
                double* a = A;
                // Strides are counted in doubles; multiplying by 8 turns them into byte offsets
                // for the byte-pointer arithmetic.
                int n0 = (int)s0 * 8;
                do
                {
                    double* b = a;
                    uint k = b2;
                    if (b2 > 0u)
                    {
                        int n1 = (int)s1 * 8;
                        do
                        {
                            if (0u < length)
                            {
                                double* e = B;
                                // off is the byte distance from B to the current block, so *(e +
                                // off) reads the block element that matches B slot e, and one
                                // pointer walks both arrays. Example: b1 = 2, s0 = 6, b2 = 3, s1 =
                                // 2 and length = 2 add the pairs at A offsets 0, 2, 4, 6, 8 and
                                // 10, so B[0] gains A[0] + A[2] + ... + A[10].
                                int off = (int)((byte*)b - (byte*)B);
                                uint n = length;
                                do
                                {
                                    *e = *(double*)((byte*)e + off) + *e;
                                    e = (double*)((byte*)e + 8);
                                    n -= 1u;
                                } while (n > 0u);
                            }
                            k -= 1u;
                            b = (double*)((byte*)b + n1);
                        } while (k > 0u);
                    }
                    b1 -= 1u;
                    a = (double*)((byte*)a + n0);
                } while (b1 > 0u);
            }
        }
        else if (b1 > 0u)
        {
            // Higher levels peel off one dimension: each of the b1 steps moves A by this
            // descriptor's stride and passes the nested descriptor down with level reduced by one.
            uint lv = level - 1u;
            hhh11214* d = (hhh11214*)((byte*)control_data + 12);
            int n0 = (int)(uint)*(int*)((byte*)control_data + 4) * 8;
            do
            {
                dmg(A, B, length, d, lv);
                b1 -= 1u;
                A = (double*)((byte*)A + n0);
            } while (b1 > 0u);
        }
    }

    /// <summary>
    /// Writes sums into consecutive slots of B and returns the slot after the last one written, so
    /// recursive calls can chain this cursor. The first level1 descriptors are kept dimensions
    /// walked by recursion. At level1 zero, the count is the length of a contiguous run in B, and
    /// dmg fills it from the next level2 + 2 descriptors.
    /// </summary>
    internal static unsafe double* dmh(double* B, double* A, hhh11214* control_data, uint level1, uint level2)
    {
        uint b1 = (uint)*(int*)control_data;

        if (level1 == 0u)
        {
            // B is cleared before dmg runs because dmg only adds into it.
            uint i = 0u;
            if (0u < b1)
            {
                double* b = B;
                do
                {
                    b[i] = 0.0;
                    i += 1u;
                } while (i < b1);
            }
            // The count b1 also serves as the run length, so elements at this level are read
            // consecutively and the stride at +4 is not used.
            dmg(A, B, b1, (hhh11214*)((byte*)control_data + 12), level2);
            B += b1;
        }
        else if (b1 > 0u)
        {
            uint lv = level1 - 1u;
            hhh11214* d = (hhh11214*)((byte*)control_data + 12);
            int n0 = (int)(uint)*(int*)((byte*)control_data + 4) * 8;
            do
            {
                // The returned cursor replaces B, so each recursive call writes directly after the
                // previous one.
                B = dmh(B, A, d, lv, level2);
                b1 -= 1u;
                A = (double*)((byte*)A + n0);
            } while (b1 > 0u);
        }
        return B;
    }

    /// <summary>
    /// Like dmg, but sums along the innermost contiguous dimension instead of across outer ones. At
    /// level zero each block holds length rows of (count at +12) consecutive doubles, and row i is
    /// summed into B[i]. Levels above zero recurse exactly as dmg does.
    /// </summary>
    internal static unsafe void dmi(double* A, double* B, uint length, hhh11214* control_data, uint level)
    {
        uint b1 = (uint)*(int*)control_data;

        if (level == 0u)
        {
            // len is the row length minus one because the row's first element seeds sum before the
            // inner loop. Example: a row length of 3 with length 2 adds A[0..2] into B[0] and
            // A[3..5] into B[1].
            uint len = (uint)*(int*)((byte*)control_data + 12) - 1u;
            if (b1 > 0u)
            {
                double* a = A;
                int n0 = (int)(uint)*(int*)((byte*)control_data + 4) * 8;
                do
                {
                    double* b = a;
                    uint i = 0u;
                    if (0u < length)
                    {
                        do
                        {
                            double sum = *b;
                            // b keeps advancing from one row to the next, so the rows of a block
                            // are packed back to back.
                            b = (double*)((byte*)b + 8);
                            uint k = len;
                            if (len > 0u)
                            {
                                do
                                {
                                    sum = *b + sum;
                                    b = (double*)((byte*)b + 8);
                                    k -= 1u;
                                } while (k > 0u);
                            }
                            double* dest = B + i;
                            *dest = sum + *dest;
                            i += 1u;
                        } while (i < length);
                    }
                    b1 -= 1u;
                    a = (double*)((byte*)a + n0);
                } while (b1 > 0u);
            }
        }
        else if (b1 > 0u)
        {
            uint lv = level - 1u;
            hhh11214* d = (hhh11214*)((byte*)control_data + 12);
            int n0 = (int)(uint)*(int*)((byte*)control_data + 4) * 8;
            do
            {
                dmi(A, B, length, d, lv);
                b1 -= 1u;
                A = (double*)((byte*)A + n0);
            } while (b1 > 0u);
        }
    }

    /// <summary>
    /// Follows the same cursor-returning walk as dmh, but dmi does the innermost summation, so B
    /// receives one total per row.
    /// </summary>
    internal static unsafe double* dmj(double* B, double* A, hhh11214* control_data, uint level1, uint level2)
    {
        uint b1 = (uint)*(int*)control_data;

        if (level1 == 0u)
        {
            uint i = 0u;
            if (0u < b1)
            {
                double* b = B;
                do
                {
                    b[i] = 0.0;
                    i += 1u;
                } while (i < b1);
            }
            // B is zeroed first here as well, since dmi adds into its destination.
            dmi(A, B, b1, (hhh11214*)((byte*)control_data + 12), level2);
            B += b1;
        }
        else if (b1 > 0u)
        {
            uint lv = level1 - 1u;
            hhh11214* d = (hhh11214*)((byte*)control_data + 12);
            int n0 = (int)(uint)*(int*)((byte*)control_data + 4) * 8;
            do
            {
                B = dmj(B, A, d, lv, level2);
                b1 -= 1u;
                A = (double*)((byte*)A + n0);
            } while (b1 > 0u);
        }
        return B;
    }

    /// <summary>
    /// Sums every element reached through level + 1 descriptors, stepping by each descriptor's
    /// stride. The first element seeds the total and only count - 1 further elements are added, so
    /// every count is expected to be at least one.
    /// </summary>
    internal static unsafe double dmk(double* A, hhh11214* control_data, uint level)
    {
        uint b1;
        double sum, r;
        uint s0 = (uint)*(int*)((byte*)control_data + 4);
        // Example: count 4, stride 2 and level 0 add A[0], A[2], A[4] and A[6].
        b1 = (uint)((*(int*)control_data) - 1);

        if (level == 0u)
        {
            sum = A[0];
            if (b1 > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    A = (double*)((byte*)A + n0);
                    sum = A[0] + sum;
                    b1 -= 1u;
                } while (b1 > 0u);
            }
            return sum;
        }

        uint lv = level - 1u;
        hhh11214* d1 = (hhh11214*)((byte*)control_data + 12);
        // The first sub-block is summed before the loop, so the loop handles the remaining count -
        // 1 sub-blocks, as the level-zero case does.
        sum = dmk(A, d1, lv);
        if (b1 > 0u)
        {
            int n0 = (int)s0 * 8;
            do
            {
                A = (double*)((byte*)A + n0);
                r = dmk(A, (hhh11214*)((byte*)control_data + 12), lv);
                sum = r + sum;
                b1 -= 1u;
            } while (b1 > 0u);
        }
        return sum;
    }

    /// <summary>
    /// Walks the data the same way as dmk but keeps the largest element instead of a sum.
    /// </summary>
    internal static unsafe double dmm(double* A, hhh11214* control_data, uint level)
    {
        uint b1;
        double max, r, g;
        uint s0 = (uint)*(int*)((byte*)control_data + 4);
        b1 = (uint)((*(int*)control_data) - 1);

        if (level == 0u)
        {
            max = A[0];
            if (b1 > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    A = (double*)((byte*)A + n0);
                    g = A[0];
                    // The strict comparison keeps the earlier element on ties. A NaN element never
                    // replaces the current maximum because the comparison is false, and a NaN seed
                    // stays.
                    if (max < g)
                        max = g;
                    b1 -= 1u;
                } while (b1 > 0u);
            }
            return max;
        }

        uint lv = level - 1u;
        hhh11214* d1 = (hhh11214*)((byte*)control_data + 12);
        max = dmm(A, d1, lv);
        if (b1 > 0u)
        {
            int n0 = (int)s0 * 8;
            do
            {
                A = (double*)((byte*)A + n0);
                r = dmm(A, (hhh11214*)((byte*)control_data + 12), lv);
                if (max < r)
                    max = r;
                b1 -= 1u;
            } while (b1 > 0u);
        }
        return max;
    }

    /// <summary>
    /// Gathers strided elements of A into consecutive slots of B in traversal order and returns the
    /// next free slot of B. Example: level 0, count 3 and stride 4 copy A[0], A[4] and A[8] into
    /// B[0..2] and return B + 3.
    /// </summary>
    internal static unsafe double* dmn(double* B, double* A, hhh11214* control_data, uint level)
    {
        uint b1 = (uint)*(int*)control_data;
        uint s0 = (uint)*(int*)((byte*)control_data + 4);

        if (level == 0u)
        {
            if (b1 > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    B[0] = A[0];
                    B += 1;
                    b1 -= 1u;
                    A = (double*)((byte*)A + n0);
                } while (b1 > 0u);
            }
        }
        else if (b1 > 0u)
        {
            uint lv = level - 1u;
            hhh11214* d = (hhh11214*)((byte*)control_data + 12);
            int n0 = (int)s0 * 8;
            do
            {
                B = dmn(B, A, d, lv);
                b1 -= 1u;
                A = (double*)((byte*)A + n0);
            } while (b1 > 0u);
        }
        return B;
    }

    /// <summary>
    /// Performs the same gather as dmn: strided elements of A are copied, in traversal order, into
    /// consecutive slots of B, and the returned pointer is the next free slot.
    /// </summary>
    internal static unsafe double* dmo(double* B, double* A, hhh11214* control_data, uint level)
    {
        uint b1 = (uint)*(int*)control_data;
        uint s0 = (uint)*(int*)((byte*)control_data + 4);

        if (level == 0u)
        {
            if (b1 > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    B[0] = A[0];
                    B += 1;
                    b1 -= 1u;
                    A = (double*)((byte*)A + n0);
                } while (b1 > 0u);
            }
        }
        else if (b1 > 0u)
        {
            uint lv = level - 1u;
            hhh11214* d = (hhh11214*)((byte*)control_data + 12);
            int n0 = (int)s0 * 8;
            do
            {
                B = dmo(B, A, d, lv);
                b1 -= 1u;
                A = (double*)((byte*)A + n0);
            } while (b1 > 0u);
        }
        return B;
    }

    internal static unsafe hhh14831 hhh13607(hhh8851* node, hhh16573* control)
    {
        hhh14831 error;
        hhh12146* n17;
        hhh12146* n11;
        uint length;
        hhh10470 exclude_seen;

        // Each of the two tables comes from the first of a pair of pointer fields in control,
        // falling back to the second when the first is zero. Pointers are read from 4-byte int
        // fields, so these offsets assume 32-bit addresses.
        if (*(int*)((byte*)control + 8) != 0)
            n11 = (hhh12146*)*(int*)((byte*)control + 8);
        else
            n11 = (hhh12146*)*(int*)((byte*)control + 12);
        if (*(int*)((byte*)control + 16) != 0)
            n17 = (hhh12146*)*(int*)((byte*)control + 16);
        else
            n17 = (hhh12146*)*(int*)((byte*)control + 20);

        // The field at +12 of n11 is saved, then cleared in both tables for the duration of the
        // hhh11694 call. Afterwards both tables get n11's saved value back, so n17 ends up with
        // n11's value rather than its own.
        exclude_seen = (hhh10470)(*(int*)((byte*)n11 + 12));
        *(int*)((byte*)n17 + 12) = 0;
        *(int*)((byte*)n11 + 12) = 0;

        // hhh14813 runs on control before the dmq pass, in the same order as in hhh8411.
        hhh14813(control);
        error = hhh11694(control, &dmq, *(int*)((byte*)n17 + 44), null, 0u, 0u);

        *(int*)((byte*)n17 + 12) = (int)exclude_seen;
        *(int*)((byte*)n11 + 12) = (int)exclude_seen;

        // The error is returned only after both fields have been restored.
        if (error != 0)
            return error;

        // When n17 reports a nonzero length, that many bytes are copied from n11's buffer at +40
        // into n17's buffer at +40, and a second pass runs with dms. A failure of that pass is
        // reported through hhh14815 rather than returned directly.
        length = (uint)*(int*)((byte*)n17 + 28);
        if (length > 0U)
        {
            memcpy((void*)*(int*)((byte*)n17 + 40), (void*)*(int*)((byte*)n11 + 40), length);
            if (hhh11694(control, &dms, 0, null, 0u, (uint)*(int*)((byte*)n17 + 36)) != 0)
                return hhh14815();
        }
        return 0;
    }

    /// <summary>
    /// Copies contiguous runs of doubles from A_c to a write cursor kept in c at +4. At level zero,
    /// one run of (int at c+12) doubles is copied and the cursor moves past it, so consecutive
    /// calls append. Higher levels step A_c by the descriptor stride times the factor at c+8 and
    /// recurse.
    /// </summary>
    internal static unsafe void dmr(cg_control_t* c, double* A_c, hhh11214* control_data, uint level)
    {
        if (level == 0u)
        {
            memcpy((void*)*(int*)((byte*)c + 4), (void*)A_c, (uint)(*(int*)((byte*)c + 12) << 3));
            *(int*)((byte*)c + 4) += *(int*)((byte*)c + 12) << 3;
        }
        else
        {
            uint b1 = (uint)*(int*)control_data;
            // Example: a factor of 4 at c+8 and a stride of 3 move A_c by 12 doubles per step.
            uint n0 = (uint)*(int*)((byte*)c + 8) * (uint)*(int*)((byte*)control_data + 4);
            if (b1 > 0u)
            {
                uint lv = level - 1u;
                hhh11214* d = (hhh11214*)((byte*)control_data + 12);
                int n1 = (int)n0 * 8;
                do
                {
                    dmr(c, A_c, d, lv);
                    b1 -= 1u;
                    A_c = (double*)((byte*)A_c + n1);
                } while (b1 > 0u);
            }
        }
    }

    /// <summary>
    /// Runs the dmu pass with table placed temporarily in control at +8, after hhh14813 has been
    /// called with the original table still there. The original pointer is put back whatever status
    /// comes back.
    /// </summary>
    internal static unsafe hhh14831 hhh8411(hhh12146* table, double* data, hhh16573* control)
    {
        hhh12146* save_table = (hhh12146*)*(int*)((byte*)control + 8);
        hhh14813(control);
        *(int*)((byte*)control + 8) = (int)table;
        hhh14831 error = hhh11694(control, &dmu, 0, data, 0u, 0u);
        *(int*)((byte*)control + 8) = (int)save_table;
        return error;
    }

    /// <summary>
    /// Reverses dmn: adds consecutive elements of B into strided positions of A in the same
    /// traversal order, and returns the slot of B after the last one read. Example: level 0, count
    /// 2 and stride 5 perform A[0] += B[0] and A[5] += B[1].
    /// </summary>
    internal static unsafe double* dmt(double* B, double* A, hhh11214* control_data, uint level)
    {
        uint b1 = (uint)*(int*)control_data;
        uint s0 = (uint)*(int*)((byte*)control_data + 4);

        if (level == 0u)
        {
            if (b1 > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    A[0] = B[0] + A[0];
                    B += 1;
                    b1 -= 1u;
                    A = (double*)((byte*)A + n0);
                } while (b1 > 0u);
            }
        }
        else if (b1 > 0u)
        {
            uint lv = level - 1u;
            hhh11214* d = (hhh11214*)((byte*)control_data + 12);
            int n0 = (int)s0 * 8;
            do
            {
                B = dmt(B, A, d, lv);
                b1 -= 1u;
                A = (double*)((byte*)A + n0);
            } while (b1 > 0u);
        }
        return B;
    }

    /// <summary>
    /// Weighted form of dmk. Each descriptor may hold a pointer at +8 to weights, one per position
    /// of its dimension. When present, each element (at level zero) or each sub-block total (at
    /// higher levels) is multiplied by its weight before summing. A null pointer gives a plain sum
    /// for that level, and every count must be at least one, as in dmk.
    /// </summary>
    internal static unsafe double dnj(double* A, hhh11214* control_data, uint level)
    {
        double* p;
        uint n, s0;
        double sum, r, g;

        s0 = (uint)*(int*)((byte*)control_data + 4);
        n = (uint)((*(int*)control_data) - 1);
        p = *(double**)((byte*)control_data + 8);

        if (level == 0u)
        {
            if (p != null)
            {
                // Example: count 3, weights 0.5, 1 and 2, and elements a0, a1 and a2 give 0.5·a0 +
                // a1 + 2·a2.
                g = p[0] * A[0];
                if (n > 0u)
                {
                    int n0 = (int)s0 * 8;
                    do
                    {
                        A = (double*)((byte*)A + n0);
                        p = p + 1;
                        g = p[0] * A[0] + g;
                        n -= 1u;
                    } while (n > 0u);
                }
                return g;
            }

            sum = A[0];
            if (n > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    A = (double*)((byte*)A + n0);
                    sum = A[0] + sum;
                    n -= 1u;
                } while (n > 0u);
            }
            return sum;
        }

        uint lv = level - 1u;
        hhh11214* d = (hhh11214*)((byte*)control_data + 12);

        if (p != null)
        {
            // The nested call applies the nested descriptor's own weights, so the weights of
            // different levels multiply together along each path.
            sum = dnj(A, d, lv) * p[0];
            if (n > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    A = (double*)((byte*)A + n0);
                    p = p + 1;
                    r = dnj(A, (hhh11214*)((byte*)control_data + 12), lv) * p[0];
                    sum = r + sum;
                    n -= 1u;
                } while (n > 0u);
            }
            return sum;
        }

        sum = dnj(A, d, lv);
        if (n > 0u)
        {
            int n0 = (int)s0 * 8;
            do
            {
                A = (double*)((byte*)A + n0);
                r = dnj(A, (hhh11214*)((byte*)control_data + 12), lv);
                sum = r + sum;
                n -= 1u;
            } while (n > 0u);
        }
        return sum;
    }

    /// <summary>
    /// Max counterpart of dnj: at each level the result is the largest element or sub-block value,
    /// weighted first when the descriptor has weights. Weighting happens before the comparison, so
    /// a negative weight can turn a large value into a small one.
    /// </summary>
    internal static unsafe double dnl(double* A, hhh11214* control_data, uint level)
    {
        double* p;
        uint n, s0;
        double max, r, g, sum, u, mx;

        s0 = (uint)*(int*)((byte*)control_data + 4);
        n = (uint)((*(int*)control_data) - 1);
        p = *(double**)((byte*)control_data + 8);

        if (level == 0u)
        {
            if (p != null)
            {
                g = p[0] * A[0];
                if (n > 0u)
                {
                    int n0 = (int)s0 * 8;
                    do
                    {
                        A = (double*)((byte*)A + n0);
                        p = p + 1;
                        mx = p[0] * A[0];
                        // Ties keep the earlier value, and a NaN candidate never wins the
                        // comparison.
                        if (g < mx)
                            g = mx;
                        n -= 1u;
                    } while (n > 0u);
                }
                return g;
            }

            max = A[0];
            if (n > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    A = (double*)((byte*)A + n0);
                    u = A[0];
                    if (max < u)
                        max = u;
                    n -= 1u;
                } while (n > 0u);
            }
            return max;
        }

        uint lv = level - 1u;
        hhh11214* d = (hhh11214*)((byte*)control_data + 12);

        if (p != null)
        {
            max = dnl(A, d, lv) * p[0];
            if (n > 0u)
            {
                int n0 = (int)s0 * 8;
                do
                {
                    A = (double*)((byte*)A + n0);
                    p = p + 1;
                    r = dnl(A, (hhh11214*)((byte*)control_data + 12), lv) * p[0];
                    if (max < r)
                        max = r;
                    n -= 1u;
                } while (n > 0u);
            }
            return max;
        }

        g = dnl(A, d, lv);
        if (n > 0u)
        {
            int n0 = (int)s0 * 8;
            do
            {
                A = (double*)((byte*)A + n0);
                sum = dnl(A, (hhh11214*)((byte*)control_data + 12), lv);
                if (g < sum)
                    g = sum;
                n -= 1u;
            } while (n > 0u);
        }
        return g;
    }

    /// <summary>
    /// Returns a new table for nodes derived from table, or null on failure. When hhh12177 returns
    /// nonzero for table's node list at +20 and nodes, the result comes from hhh15252 and its field
    /// at +16 is set to 1. Otherwise hhh13204 builds a result that hhh17616 then fills.
    /// </summary>
    internal static unsafe hhh12146* hhh11008(hhh12146* table, hhh8851** nodes, hhh16835 equilibrium, hhh16137 evidence_mode, int use_evidence)
    {
        hhh12146* result;
        hhh14831 error;

        if (hhh12177((hhh8851**)*(int*)((byte*)table + 20), nodes) != 0)
        {
            result = hhh15252(table, 0);
            if (result == null)
                return null;

            *(int*)((byte*)result + 16) = 1;
            return result;
        }

        result = hhh13204(*(int*)((byte*)table + 4), nodes, (hhh10470)0, (hhh14580)1, 1, 0);
        if (result == null)
            return null;

        error = hhh17616(table, result, equilibrium, evidence_mode, use_evidence);
        // On a fill error the half-built result is passed to hhh14751 and null is returned, so
        // callers see only null, never the error code.
        if (error != 0)
        {
            hhh14751(result);
            return null;
        }
        return result;
    }

    /// <summary>
    /// For each position of the first level1 + 1 dimensions, writes the inner product of A1 and A2
    /// over the remaining dimensions, computed by dnr, into consecutive slots of B, and returns the
    /// next free slot. A1 and A2 share one descriptor chain, so both must have the same layout.
    /// </summary>
    internal static unsafe double* dnq(double* B, double* A1, double* A2, hhh11214* control_data, uint level1, uint level2)
    {
        uint b1 = (uint)*(int*)control_data;

        if (level1 == 0u)
        {
            uint s0 = (uint)*(int*)((byte*)control_data + 4);
            if (b1 > 0u)
            {
                hhh11214* d = (hhh11214*)((byte*)control_data + 12);
                do
                {
                    B[0] = dnr(A1, A2, d, level2);
                    B += 1;
                    b1 -= 1u;
                    A1 = (double*)((byte*)A1 + (int)s0 * 8);
                    A2 = (double*)((byte*)A2 + (int)s0 * 8);
                } while (b1 > 0u);
            }
        }
        else if (b1 > 0u)
        {
            uint lv = level1 - 1u;
            hhh11214* d = (hhh11214*)((byte*)control_data + 12);
            uint s0 = (uint)*(int*)((byte*)control_data + 4);
            do
            {
                B = dnq(B, A1, A2, d, lv, level2);
                b1 -= 1u;
                A1 = (double*)((byte*)A1 + (int)s0 * 8);
                A2 = (double*)((byte*)A2 + (int)s0 * 8);
            } while (b1 > 0u);
        }
        return B;
    }

    /// <summary>
    /// Computes the inner product of A1 and A2 over level + 1 descriptors: matching strided
    /// elements are multiplied and summed. Unlike dmk, the total starts at zero, so a count of zero
    /// simply yields 0.0.
    /// </summary>
    internal static unsafe double dnr(double* A1, double* A2, hhh11214* control_data, uint level)
    {
        uint b1;
        double b = 0.0;
        b1 = (uint)*(int*)control_data;
        uint s0 = (uint)*(int*)((byte*)control_data + 4);

        if (level == 0u)
        {
            if (b1 > 0u)
            {
                do
                {
                    // Example: count 2 and stride 3 give A1[0]·A2[0] + A1[3]·A2[3].
                    b = A1[0] * A2[0] + b;
                    b1 -= 1u;
                    A1 = (double*)((byte*)A1 + (int)s0 * 8);
                    A2 = (double*)((byte*)A2 + (int)s0 * 8);
                } while (b1 > 0u);
            }
        }
        else if (b1 > 0u)
        {
            uint lv = level - 1u;
            hhh11214* c = (hhh11214*)((byte*)control_data + 12);
            int n0 = (int)s0 * 8;
            do
            {
                b = dnr(A1, A2, c, lv) + b;
                b1 -= 1u;
                A1 = (double*)((byte*)A1 + n0);
                A2 = (double*)((byte*)A2 + n0);
            } while (b1 > 0u);
        }
        return b;
    }

    /// <summary>
    /// Multiplies A1 and A2 element by element over the descriptor chain, gathers the products into
    /// consecutive slots of B in traversal order, and returns the next free slot.
    /// </summary>
    internal static unsafe double* dns(double* B, double* A1, double* A2, hhh11214* control_data, uint level)
    {
        uint b1 = (uint)*(int*)control_data;
        uint s0 = (uint)*(int*)((byte*)control_data + 4);

        if (level == 0u)
        {
            if (b1 > 0u)
            {
                do
                {
                    B[0] = A1[0] * A2[0];
                    B += 1;
                    b1 -= 1u;
                    A1 = (double*)((byte*)A1 + (int)s0 * 8);
                    A2 = (double*)((byte*)A2 + (int)s0 * 8);
                } while (b1 > 0u);
            }
        }
        else if (b1 > 0u)
        {
            uint lv = level - 1u;
            hhh11214* c = (hhh11214*)((byte*)control_data + 12);
            do
            {
                B = dns(B, A1, A2, c, lv);
                b1 -= 1u;
                A1 = (double*)((byte*)A1 + (int)s0 * 8);
                A2 = (double*)((byte*)A2 + (int)s0 * 8);
            } while (b1 > 0u);
        }
        return B;
    }

    /// <summary>
    /// Sets bku to positive infinity. dnu copies bku into bkw, so it yields infinity only after dnt
    /// has run; the later pairs of small methods follow the same pattern.
    /// </summary>
    internal static void dnt()
    {
        bku = double.PositiveInfinity;
    }

    internal static void dnu()
    {
        bkw = bku;
    }

    internal static unsafe double hhh16725(hhh8851* node)
    {
        return hhh16089(node, 0);
    }

    internal static unsafe double hhh12774(hhh8851* node)
    {
        return hhh11139(node, 0);
    }

    /// <summary>
    /// dnx sets bky to infinity, and dny then copies bky into bla.
    /// </summary>
    internal static void dnx()
    {
        bky = double.PositiveInfinity;
    }

    internal static void dny()
    {
        bla = bky;
    }

    /// <summary>
    /// dob returns the slot where the list ends; writing 0 there terminates the list before doa
    /// runs on node.
    /// </summary>
    internal static unsafe void doc(hhh8851* node, hhh8851** list)
    {
        hhh8851** w = (hhh8851**)dob(node, (hhh13137)9, list);
        *(int*)w = 0;
        doa(node);
    }

    /// <summary>
    /// Fills work with the zero-terminated pointer list at node+20, then node itself, then a 0
    /// terminator; a null list leaves just node and the terminator. work needs room for the list
    /// length plus two 4-byte slots.
    /// </summary>
    internal static unsafe void dod(hhh8851* node, hhh8851** work)
    {
        hhh8851** i = work;
        uint p = (uint)*(int*)((byte*)node + 20);

        if (p != 0u)
        {
            hhh8851** pp = (hhh8851**)p;
            uint q = (uint)*pp;
            while (q != 0u)
            {
                *(int*)i = (int)q;
                i = (hhh8851**)((int)i + 4);
                pp = (hhh8851**)((int)pp + 4);
                q = (uint)*pp;
            }
        }

        *(int*)i = (int)node;
        i = (hhh8851**)((int)i + 4);
        *(int*)i = 0;
    }

    /// <summary>
    /// Calls hhh9696 in both directions: with parent's list at +24 and node, and with node's list
    /// at +20 and parent.
    /// </summary>
    internal static unsafe void doe(hhh8851* node, hhh8851* parent)
    {
        hhh9696((hhh8851**)*(int*)((byte*)parent + 24), node);
        hhh9696((hhh8851**)*(int*)((byte*)node + 20), parent);
    }

    /// <summary>
    /// Returns the first node in the zero-terminated all_decisions list for which dog returns
    /// nonzero. It returns null when none does or the list is empty.
    /// </summary>
    internal static unsafe hhh8851* doh(hhh8851** all_decisions, hhh8851** work)
    {
        hhh8851** p = all_decisions;
        uint node = (uint)*(int*)all_decisions;
        while (node != 0u)
        {
            if (dog((hhh8851*)node, all_decisions, work) != 0)
            {
                return (hhh8851*)*(int*)p;
            }
            p = (hhh8851**)((int)p + 4);
            node = (uint)*(int*)p;
        }
        return null;
    }

    /// <summary>
    /// Takes each node that doh selects, runs dof on it and passes it with the list to hhh9696,
    /// until doh finds no more. Returns 1 once the list is null or empty. Otherwise it runs dof on
    /// every remaining node and starts over if any call returned nonzero, and returns 0 when all of
    /// them return zero.
    /// </summary>
    internal static unsafe int doi(hhh8851** all_decisions, hhh8851** work)
    {
        hhh8851* node;
        for (; ; )
        {
            node = doh(all_decisions, work);
            if (node != null)
            {
                for (; ; )
                {
                    dof(node, work);
                    hhh9696(all_decisions, node);
                    node = doh(all_decisions, work);
                    if (node == null)
                        break;
                }
            }

            if (all_decisions == null || *(int*)all_decisions == 0)
                return 1;

            int changed = 0;
            hhh8851** p = all_decisions;
            hhh8851* q = (hhh8851*)*(int*)p;
            while (q != null)
            {
                if (dof(q, work) != 0)
                    changed = 1;
                p = (hhh8851**)((int)p + 4);
                q = (hhh8851*)*(int*)p;
            }

            if (changed == 0)
                return 0;
        }
    }

    /// <summary>
    /// Collects the kind-8 nodes from the domain's node chain (first node at +564, next link at
    /// +336) into a zero-terminated array, runs doi on it, and stores the result at domain+728. The
    /// backup from dop is taken first and handed to doq after dol, in that order.
    /// </summary>
    internal static unsafe hhh14831 doj(hhh17010* domain)
    {
        hhh8851** work = null;
        hhh8851** backup = null;
        hhh14831 error;

        // The scratch area is 3 × (count at +568 + 1) 4-byte slots; for example, a count of 10
        // gives 33 slots, or 132 bytes. A slot count above 0x3FFFFFFF would overflow the shift, so
        // -1 is passed instead, which as a uint is the largest possible request rather than a
        // wrapped small one.
        uint n = (uint)((*(int*)((byte*)domain + 568) + 1) * 3);
        int bytes_needed = (n > 0x3FFFFFFFu) ? -1 : (int)n << 2;

        work = (hhh8851**)hhh15446((uint)bytes_needed);
        if (work != null)
        {
            backup = dop(domain);
            if (backup != null)
            {
                // ww fills work from its start. The part of work past (count at +584) + 1 slots is
                // passed to doi as its second buffer, within the same allocation.
                hhh8851** ww = work;
                hhh8851* X = (hhh8851*)*(int*)((byte*)domain + 564);
                if (X != null)
                {
                    do
                    {
                        if (*(int*)((byte*)X + 4) == 8)
                        {
                            *(int*)ww = (int)X;
                            ww = (hhh8851**)((int)ww + 4);
                        }
                        X = (hhh8851*)*(int*)((byte*)X + 336);
                    } while (X != null);
                }
                *(int*)ww = 0;
                *(int*)((byte*)domain + 728) = doi(work, (hhh8851**)(*(int*)((byte*)domain + 584) * 4 + (int)work + 4));
                // work is freed right after doi, before dol runs.
                free(work);
                error = dol(domain);
                doq(backup);
                return error;
            }
        }

        // Reached when either allocation fails; work may be null here, and the failure status
        // comes from hhh14815.
        free(work);
        return hhh14815();
    }

    /// <summary>
    /// Follows the same sequence as doj but with dor, don and dou, and keeps the doi result at
    /// domain+732.
    /// </summary>
    internal static unsafe hhh14831 dok(hhh17010* domain)
    {
        hhh8851** work = null;
        hhh8851*** backup = null;
        hhh14831 error;

        uint n = (uint)((*(int*)((byte*)domain + 568) + 1) * 3);
        int bytes_needed = (n > 0x3FFFFFFFu) ? -1 : (int)n << 2;

        work = (hhh8851**)hhh15446((uint)bytes_needed);
        if (work != null)
        {
            backup = dor(domain);
            if (backup != null)
            {
                hhh8851** ww = work;
                hhh8851* X = (hhh8851*)*(int*)((byte*)domain + 564);
                if (X != null)
                {
                    do
                    {
                        if (*(int*)((byte*)X + 4) == 8)
                        {
                            *(int*)ww = (int)X;
                            ww = (hhh8851**)((int)ww + 4);
                        }
                        X = (hhh8851*)*(int*)((byte*)X + 336);
                    } while (X != null);
                }
                *(int*)ww = 0;
                *(int*)((byte*)domain + 732) = doi(work, (hhh8851**)(*(int*)((byte*)domain + 584) * 4 + (int)work + 4));
                free(work);
                error = don(domain);
                dou(domain, backup);
                return error;
            }
        }

        free(work);
        return hhh14815();
    }

    /// <summary>
    /// For every kind-8 node, stores hhh7316's result for the node's list at +20 into the node at
    /// +136. On the first null result, all +136 fields are freed and cleared, domain+728 is set to
    /// -1 and hhh14815's status is returned, so no node keeps a partial result.
    /// </summary>
    internal static unsafe hhh14831 dol(hhh17010* domain)
    {
        hhh8851* X = (hhh8851*)*(int*)((byte*)domain + 564);
        if (X != null)
        {
            hhh8851* Y;
            do
            {
                if (*(int*)((byte*)X + 4) == 8)
                {
                    hhh8851** t = hhh7316((hhh8851**)*(int*)((byte*)X + 20));
                    *(int*)((byte*)X + 136) = (int)t;
                    if (t == null)
                    {
                        Y = (hhh8851*)*(int*)((byte*)domain + 564);
                        if (Y != null)
                        {
                            do
                            {
                                uint q = (uint)*(int*)((byte*)Y + 136);
                                if (q != 0u)
                                {
                                    free((void*)q);
                                    *(int*)((byte*)Y + 136) = 0;
                                }
                                Y = (hhh8851*)*(int*)((byte*)Y + 336);
                            } while (Y != null);
                        }
                        *(int*)((byte*)domain + 728) = -1;
                        return hhh14815();
                    }
                }
                X = (hhh8851*)*(int*)((byte*)X + 336);
            } while (X != null);
        }
        return 0;
    }

    /// <summary>
    /// Does the same as dol but uses node field +140 and domain field +732.
    /// </summary>
    internal static unsafe hhh14831 don(hhh17010* domain)
    {
        hhh8851* X = (hhh8851*)*(int*)((byte*)domain + 564);
        if (X != null)
        {
            hhh8851* Y;
            do
            {
                if (*(int*)((byte*)X + 4) == 8)
                {
                    hhh8851** t = hhh7316((hhh8851**)*(int*)((byte*)X + 20));
                    *(int*)((byte*)X + 140) = (int)t;
                    if (t == null)
                    {
                        Y = (hhh8851*)*(int*)((byte*)domain + 564);
                        if (Y != null)
                        {
                            do
                            {
                                uint q = (uint)*(int*)((byte*)Y + 140);
                                if (q != 0u)
                                {
                                    free((void*)q);
                                    *(int*)((byte*)Y + 140) = 0;
                                }
                                Y = (hhh8851*)*(int*)((byte*)Y + 336);
                            } while (Y != null);
                        }
                        *(int*)((byte*)domain + 732) = -1;
                        return hhh14815();
                    }
                }
                X = (hhh8851*)*(int*)((byte*)X + 336);
            } while (X != null);
        }
        return 0;
    }

    /// <summary>
    /// Writes a record at q: owner, then the entries of the zero-terminated list p with its
    /// terminator, or just a 0 when p is null. Returns the slot after the record so records can be
    /// appended one after another. Example: owner X with list {A, B} writes X, A, B, 0 and returns
    /// q plus four slots.
    /// </summary>
    internal static unsafe hhh8851** doo(hhh8851* owner, hhh8851** p, hhh8851** q)
    {
        *(int*)q = (int)owner;
        q = (hhh8851**)((int)q + 4);

        if (p == null)
        {
            *(int*)q = 0;
            return (hhh8851**)((int)q + 4);
        }

        hhh8851** octx = p;
        uint d;
        do
        {
            d = (uint)*(int*)octx;
            *(int*)q = (int)d;
            q = (hhh8851**)((int)q + 4);
            octx = (hhh8851**)((int)octx + 4);
        } while (d != 0u);
        return q;
    }

    /// <summary>
    /// Replays records in doo's format back into node lists, then frees backup; the sequence ends
    /// where a record would start with 0. Entries are copied in place into the existing arrays, so
    /// those arrays must still be large enough for them.
    /// </summary>
    internal static unsafe void doq(hhh8851** backup)
    {
        hhh8851** p = backup;
        hhh8851* current;
        hhh8851* previous = null;
        hhh8851** q;
        hhh8851** r;
        uint w;

        if (*(int*)backup != 0)
        {
            do
            {
                current = (hhh8851*)*(int*)p;
                p = (hhh8851**)((int)p + 4);

                // A kind-8 node seen for the first time gets its list at +20 overwritten. The same
                // node in the very next record, or any other node, gets its list at +24
                // overwritten.
                if (*(int*)((byte*)current + 4) == 8 && current != previous)
                    q = (hhh8851**)*(int*)((byte*)current + 20);
                else
                    q = (hhh8851**)*(int*)((byte*)current + 24);

                r = q;
                if (q != null)
                {
                    do
                    {
                        w = (uint)*(int*)p;
                        *(int*)r = (int)w;
                        r = (hhh8851**)((int)r + 4);
                        p = (hhh8851**)((int)p + 4);
                    } while (w != 0u);
                }
                else
                {
                    // With no target array only one slot is skipped, which matches the single 0
                    // that doo writes for a null list.
                    p = (hhh8851**)((int)p + 4);
                }

                previous = current;
            } while (*(int*)p != 0);
        }
        free(backup);
    }

    /// <summary>
    /// backup holds a pair of saved list pointers per node, indexed by the node's number at +12
    /// minus one. Example: number 3 uses bytes 16 and 20 of backup. A nonzero saved pointer
    /// replaces the node's array at +20 or +24, which is freed first. The saved arrays then belong
    /// to the node, and only the backup table itself is freed at the end.
    /// </summary>
    internal static unsafe void dou(hhh17010* domain, hhh8851*** backup)
    {
        hhh8851* X = (hhh8851*)*(int*)((byte*)domain + 564);
        if (X != null)
        {
            do
            {
                hhh8851*** p = (hhh8851***)(*(int*)((byte*)X + 12) * 8 + (int)backup);
                if (*(int*)((byte*)p - 8) != 0)
                {
                    free((void*)*(int*)((byte*)X + 20));
                    p = (hhh8851***)(*(int*)((byte*)X + 12) * 8 + (int)backup);
                    *(int*)((byte*)X + 20) = *(int*)((byte*)p - 8);
                }
                if (*(int*)((byte*)p - 4) != 0)
                {
                    free((void*)*(int*)((byte*)X + 24));
                    p = (hhh8851***)(*(int*)((byte*)X + 12) * 8 + (int)backup);
                    *(int*)((byte*)X + 24) = *(int*)((byte*)p - 4);
                }
                X = (hhh8851*)*(int*)((byte*)X + 336);
            } while (X != null);
        }
        free(backup);
    }

    internal static void dov()
    {
        blc = double.PositiveInfinity;
    }

    internal static void dow()
    {
        ble = blc;
    }

    /// <summary>
    /// A null expr is ignored; otherwise the counter at +8 is decremented before hhh10036 runs on
    /// expr.
    /// </summary>
    internal static unsafe void hhh6910(hhh13404* expr)
    {
        if (expr != null)
        {
            *(int*)((byte*)expr + 8) = *(int*)((byte*)expr + 8) + -1;
            hhh10036(expr);
        }
    }

    /// <summary>
    /// Returns 1 if e or any expression below it has type op, where the type is the first int.
    /// Types below 114 have a zero-terminated child list at +16 that is searched depth-first,
    /// stopping at the first match. Types 114 and above are treated as leaves whose +16 field is
    /// not read as a child list.
    /// </summary>
    internal static unsafe int dox(hhh13404* e, hhh12642 op)
    {
        int t = *(int*)e;
        if ((int)op == t)
            return 1;

        if (t < 114)
        {
            hhh13404** p = (hhh13404**)*(int*)((byte*)e + 16);
            uint o = (uint)*(int*)p;
            if (o != 0u)
            {
                do
                {
                    if (dox((hhh13404*)o, op) != 0)
                        return 1;
                    p = (hhh13404**)((int)p + 4);
                    o = (uint)*(int*)p;
                } while (o != 0u);
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns 1 when every type-116 leaf under e refers to node, or to a node for which hhh9406
    /// with parents returns nonzero. Types 114, 115 and 117 always pass. Other types pass only if
    /// all their children pass, and an empty child list passes.
    /// </summary>
    internal static unsafe int doy(hhh13404* e, hhh8851* node, hhh8851** parents)
    {
        switch (*(int*)e)
        {
            case 114:
            case 115:
            case 117:
                return 1;
            case 116:
                // For type 116 the field at +16 holds a node pointer, not a child list.
                uint v = (uint)*(int*)((byte*)e + 16);
                if ((int)v == (int)node || hhh9406((hhh8851*)v, parents) != 0)
                    return 1;
                return 0;
            default:
                {
                    hhh13404** p = (hhh13404**)*(int*)((byte*)e + 16);
                    uint c = (uint)*(int*)p;
                    if (c != 0u)
                    {
                        do
                        {
                            if (doy((hhh13404*)c, node, parents) == 0)
                                return 0;
                            p = (hhh13404**)((int)p + 4);
                            c = (uint)*(int*)p;
                        } while (c != 0u);
                    }
                    return 1;
                }
        }
    }

    internal static void doz()
    {
        blg = double.PositiveInfinity;
    }

    internal static void dpa()
    {
        bli = blg;
    }

    /// <summary>
    /// Rewrites each type-116 leaf in the tree that refers to old so that it refers to w_new,
    /// leaving other leaf types untouched. A null expr does nothing.
    /// </summary>
    internal static unsafe void dpb(hhh13404* expr, hhh8851* old, hhh8851* w_new)
    {
        if (expr != null)
        {
            switch (*(int*)expr)
            {
                case 114:
                case 115:
                case 117:
                    break;
                case 116:
                    if ((uint)(*(int*)((byte*)expr + 16)) == (uint)old)
                        *(int*)((byte*)expr + 16) = (int)w_new;
                    break;
                default:
                    {
                        hhh13404** p = (hhh13404**)*(int*)((byte*)expr + 16);
                        uint a = (uint)*(int*)p;
                        if (a != 0u)
                        {
                            do
                            {
                                dpb((hhh13404*)a, old, w_new);
                                p = (hhh13404**)((int)p + 4);
                                a = (uint)*(int*)p;
                            } while (a != 0u);
                        }
                        break;
                    }
            }
        }
    }

    internal static void dpc()
    {
        blk = double.PositiveInfinity;
    }

    internal static void dpd()
    {
        blm = blk;
    }

    /// <summary>
    /// Returns the int at model+20, or -1 when hhh5845 returns nonzero for the status; a null model
    /// gives a status of 1.
    /// </summary>
    internal static unsafe int hhh13616(hhh15505* model)
    {
        hhh14831 error = (hhh14831)(model == null ? 1 : 0);
        if (hhh5845(error) != 0)
            return -1;
        return *(int*)((byte*)model + 20);
    }

    /// <summary>
    /// dpe sets blo to infinity, and dpf copies blo into blq only after that.
    /// </summary>
    internal static void dpe()
    {
        blo = double.PositiveInfinity;
    }

    internal static void dpf()
    {
        blq = blo;
    }

    internal static void dpg()
    {
        bls = double.PositiveInfinity;
    }

    internal static void dph()
    {
        blu = bls;
    }
}
