/*
 * Answers yes/no and size questions about a domain, keeps per-node pair constraints, and holds
 * small numeric and allocation helpers. A domain either holds a zero-terminated array of
 * sub-domain pointers at offset 1732, which the aggregate queries recurse into, or a singly linked
 * list of junction trees starting at offset 20 and chained through offset 8. Per-tree flags sit at
 * offsets 36–48, an equilibrium code at 56 and a mode code at 60. Nodes form a list starting at
 * domain offset 564 and chained through offset 336. Each node keeps a zero-terminated array of
 * 8-byte {other node, constraint} pairs at offset 144. Errors go through hhh5845, and a nonzero
 * result from it makes callers stop with -1, null or an error code.
 */
using System;
using static welvetor.ixsazo.declare.Module1;

namespace welvetor.ixsazo
{
    internal partial class Module1
    {
        /// <summary>
        /// Copies anb into ane, so ane holds whatever anb has when this runs.
        /// </summary>
        internal static void ctm()
        {
            ane = anb;
        }

        /// <summary>
        /// Returns the product of the size values (offset 104) of every junction tree in the
        /// domain, or -1.0 if any check fails. For example, trees with sizes 3.0 and 4.0 give 12.0.
        /// </summary>
        internal static unsafe double hhh16009(hhh17010* domain)
        {
            hhh9369* junction_tree;
            double domain_size;
            hhh14831 error;
            // A nonzero int at domain offset 584 is treated the same as a null domain: both report
            // Usage.
            if (domain != null && *(int*)((nint)domain + 584) == 0)
                error = hhh14831.None;
            else
                error = hhh14831.Usage;
            if ((int)hhh5845(error) != 0)
                return -1.0;
            // An uncompiled domain (offset 656 is zero) stops only if hhh5845 returns nonzero for
            // NotCompiled; otherwise the call goes on.
            if (*(int*)((nint)domain + 656) == 0 && (int)hhh5845(hhh14831.NotCompiled) != 0)
                return -1.0;

            for (junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                // Every tree must carry equilibrium code 11. Code 10 is reported as NoEquilibrium,
                // and any other code is reported as Usage.
                int equilibrium = *(int*)((nint)junction_tree + 56);
                if (equilibrium == 10 && (int)hhh5845(hhh14831.NoEquilibrium) != 0)
                    return -1.0;
                if ((int)hhh5845(equilibrium != 11 ? hhh14831.Usage : hhh14831.None) != 0)
                    return -1.0;
            }

            // When hhh8653 reports a nonzero result, Inconsistency is recorded regardless of what
            // hhh5845 returns, and -1.0 comes back.
            if (hhh8653(domain) != 0)
            {
                hhh5845(hhh14831.Inconsistency);
                return -1.0;
            }

            // The first tree's size seeds the product and the loop multiplies in the rest. The
            // checks above have already walked the same list.
            junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
            domain_size = *(double*)((nint)junction_tree + 104);
            junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8));
            while (junction_tree != null)
            {
                domain_size = *(double*)((nint)junction_tree + 104) * domain_size;
                junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8));
            }

            return domain_size;
        }

        /// <summary>
        /// ctn sets ang to positive infinity. cto copies ang into ani, so ani is infinite only if
        /// ctn ran first.
        /// </summary>
        internal static void ctn()
        {
            ang = double.PositiveInfinity;
        }

        internal static void cto()
        {
            ani = ang;
        }

        /// <summary>
        /// A node of kind 0 (offset 8) answers 1 when its state index at 272 is set (not -1) and 0
        /// otherwise. Other kinds return the count stored at 256 as is.
        /// </summary>
        internal static unsafe int hhh15367(hhh8851* node)
        {
            if (*(int*)((nint)node + 8) == 0)
                return *(int*)((nint)node + 272) == -1 ? 0 : 1;
            return *(int*)((nint)node + 256);
        }

        /// <summary>
        /// Same test as hhh15367: the same offsets and the same -1 sentinel.
        /// </summary>
        internal static unsafe int hhh7916(hhh8851* node)
        {
            if (*(int*)((nint)node + 8) == 0)
                return *(int*)((nint)node + 272) == -1 ? 0 : 1;
            return *(int*)((nint)node + 256);
        }

        /// <summary>
        /// Counterpart of hhh15367 that reads state 280 for kind 0 and the count at 260 for other
        /// kinds.
        /// </summary>
        internal static unsafe int hhh17442(hhh8851* node)
        {
            if (*(int*)((nint)node + 8) == 0)
                return *(int*)((nint)node + 280) == -1 ? 0 : 1;
            return *(int*)((nint)node + 260);
        }

        /// <summary>
        /// Differs from hhh17442 only in treating any negative state at 280 as unset, not just -1.
        /// </summary>
        internal static unsafe int hhh10459(hhh8851* node)
        {
            if (*(int*)((nint)node + 8) == 0)
                return *(int*)((nint)node + 280) < 0 ? 0 : 1;
            return *(int*)((nint)node + 260);
        }

        /// <summary>
        /// Returns 1 if any junction tree, in this domain or in any nested sub-domain, has flag 36
        /// set or makes hhh17114 return nonzero. The sub-domain search stops at the first hit.
        /// </summary>
        internal static unsafe int hhh12033(hhh17010* domain)
        {
            // When a sub-domain array exists, only the sub-domains are examined, never this
            // domain's own tree list.
            int* sub_domain = (int*)(*(int*)((nint)domain + 1732));
            if (sub_domain != null)
            {
                for (; *sub_domain != 0; sub_domain++)
                {
                    if (hhh12033((hhh17010*)(*sub_domain)) != 0)
                        return 1;
                }

                return 0;
            }

            for (hhh9369* junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                if (*(int*)((nint)junction_tree + 36) != 0 || hhh17114(junction_tree) != 0)
                    return 1;
            }

            return 0;
        }

        /// <summary>
        /// Single-tree form of hhh12033. A null tree gives -1 once hhh5845 accepts Usage; otherwise
        /// the result is 1 or 0.
        /// </summary>
        internal static unsafe int hhh7585(hhh9369* jt)
        {
            if ((int)hhh5845(jt == null ? hhh14831.Usage : hhh14831.None) != 0)
                return -1;
            return *(int*)((nint)jt + 36) != 0 || hhh17114(jt) != 0 ? 1 : 0;
        }

        /// <summary>
        /// Same recursive any-tree search as hhh12033, testing only the flag at tree offset 40.
        /// </summary>
        internal static unsafe int hhh9938(hhh17010* domain)
        {
            int* sub_domain = (int*)(*(int*)((nint)domain + 1732));
            if (sub_domain != null)
            {
                for (; *sub_domain != 0; sub_domain++)
                {
                    if (hhh9938((hhh17010*)(*sub_domain)) != 0)
                        return 1;
                }

                return 0;
            }

            for (hhh9369* junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                if (*(int*)((nint)junction_tree + 40) != 0)
                    return 1;
            }

            return 0;
        }

        /// <summary>
        /// Returns the raw int at offset 40, so a nonzero flag value other than 1 is passed through
        /// unchanged.
        /// </summary>
        internal static unsafe int hhh16016(hhh9369* jt)
        {
            if ((int)hhh5845(jt == null ? hhh14831.Usage : hhh14831.None) != 0)
                return -1;
            return *(int*)((nint)jt + 40);
        }

        /// <summary>
        /// Recursive any-tree search on flag 44, shaped like hhh9938.
        /// </summary>
        internal static unsafe int ctp(hhh17010* domain)
        {
            int* sub_domain = (int*)(*(int*)((nint)domain + 1732));
            if (sub_domain != null)
            {
                for (; *sub_domain != 0; sub_domain++)
                {
                    if (ctp((hhh17010*)(*sub_domain)) != 0)
                        return 1;
                }

                return 0;
            }

            for (hhh9369* junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                if (*(int*)((nint)junction_tree + 44) != 0)
                    return 1;
            }

            return 0;
        }

        internal static unsafe int hhh13529(hhh9369* jt)
        {
            if ((int)hhh5845(jt == null ? hhh14831.Usage : hhh14831.None) != 0)
                return -1;
            return *(int*)((nint)jt + 44);
        }

        /// <summary>
        /// Tests flag 48 on this domain's own tree list only. It never reads the sub-domain array
        /// at 1732.
        /// </summary>
        internal static unsafe int ctq(hhh17010* domain)
        {
            for (hhh9369* junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                if (*(int*)((nint)junction_tree + 48) != 0)
                    return 1;
            }

            return 0;
        }

        internal static unsafe int hhh10275(hhh9369* jt)
        {
            if ((int)hhh5845(jt == null ? hhh14831.Usage : hhh14831.None) != 0)
                return -1;
            return *(int*)((nint)jt + 48);
        }

        /// <summary>
        /// Reports which single state is chosen by the node's value vector (offset 276, length at
        /// 256). It returns the index when exactly one entry is 1.0 and all others are 0.0. It
        /// returns -2 when any entry is neither 0.0 nor 1.0, or when the count of ones is neither
        /// one nor n. It returns -1 when all entries are 1.0 or n is zero. Examples: [0,1,0] gives
        /// 1, [1,1,1] gives -1, [0,0] gives -2, [0,0.5] gives -2.
        /// </summary>
        internal static unsafe int ctr(hhh8851* node)
        {
            uint last_one = 0U;
            uint ones;
            uint i, n;
            double* v = (double*)(*(int*)((nint)node + 276));
            n = (uint)(*(int*)((nint)node + 256));
            ones = 0U;
            if (n > 0U)
            {
                for (i = 0U; i < n; i++)
                {
                    if (v[i] != 0.0)
                    {
                        if (v[i] != 1.0)
                            return -2;
                        ones++;
                        last_one = i;
                    }
                }

                // A one-entry vector [1] returns 0 here, before the all-ones test can return -1.
                if (ones == 1U)
                    return (int)last_one;
                if (ones < n)
                    return -2;
            }

            return -1;
        }

        /// <summary>
        /// Copies the finding held by source onto target. With no source, or a source without a
        /// finding, it calls hhh13413(target).
        /// </summary>
        internal static unsafe void hhh14571(hhh8851* target, hhh8851* source)
        {
            if (source != null)
            {
                int source_state_kind = *(int*)((nint)source + 8);
                bool has_finding;
                // Kind 0 has a finding when state 272 is not -1. Other kinds have one when the
                // count at 256 is nonzero.
                if (source_state_kind == 0)
                    has_finding = *(int*)((nint)source + 272) != -1;
                else
                    has_finding = *(int*)((nint)source + 256) != 0;

                if (has_finding)
                {
                    // Positive kinds pass their double at 264. For kind 0 or below, a state index
                    // of 0 or more goes to hhh9617, and a negative one means the value vector at
                    // 276 is handed over instead.
                    if (source_state_kind > 0)
                    {
                        hhh7908(target, *(double*)((nint)source + 264));
                        return;
                    }

                    int source_state = *(int*)((nint)source + 272);
                    if (source_state >= 0)
                    {
                        hhh9617(target, (uint)source_state);
                        return;
                    }

                    hhh16314(target, (double*)(*(int*)((nint)source + 276)));
                    return;
                }
            }

            hhh13413(target);
        }

        /// <summary>
        /// Calls hhh13413 on every node of the domain whose kind (offset 8) is zero or more. Nodes
        /// with a negative kind are left alone.
        /// </summary>
        internal static unsafe hhh14831 hhh8777(hhh17010* domain)
        {
            if ((int)hhh5845(domain == null ? hhh14831.Usage : hhh14831.None) != 0)
                return hhh14831.Usage;

            for (hhh8851* node = (hhh8851*)(*(int*)((nint)domain + 564));
                 node != null;
                 node = (hhh8851*)(*(int*)((nint)node + 336)))
            {
                if (*(int*)((nint)node + 8) >= 0)
                    hhh13413(node);
            }

            return hhh14831.None;
        }

        /// <summary>
        /// Returns 1 if every junction tree carries the given equilibrium code at offset 56, 0 if
        /// any differs, and -1 on a usage or compile error. Only Sum and Max are accepted.
        /// </summary>
        internal static unsafe int hhh13577(hhh17010* domain, hhh16835 equilibrium)
        {
            hhh14831 error;
            if (domain != null && (equilibrium == hhh16835.Sum || equilibrium == hhh16835.Max))
                error = hhh14831.None;
            else
                error = hhh14831.Usage;
            if ((int)hhh5845(error) != 0)
                return -1;

            int* sub_domain = (int*)(*(int*)((nint)domain + 1732));
            if (sub_domain != null)
            {
                // A 0 from one sub-domain does not end the loop, so a later sub-domain's negative
                // error status can still be returned. The result is 1 only if all sub-domains
                // return 1. An empty array gives 1.
                int all_sub_domains_have_equilibrium = 1;
                for (; *sub_domain != 0; sub_domain++)
                {
                    int sub_domain_status = hhh13577((hhh17010*)(*sub_domain), equilibrium);
                    if (sub_domain_status < 0)
                        return sub_domain_status;
                    if (sub_domain_status == 0)
                        all_sub_domains_have_equilibrium = 0;
                }

                return all_sub_domains_have_equilibrium;
            }

            if (*(int*)((nint)domain + 656) == 0 && (int)hhh5845(hhh14831.NotCompiled) != 0)
                return -1;

            for (hhh9369* junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                if (*(int*)((nint)junction_tree + 56) != (int)equilibrium)
                    return 0;
            }

            return 1;
        }

        /// <summary>
        /// Single-tree form of hhh13577 with the same Sum/Max check but no compile check.
        /// </summary>
        internal static unsafe int hhh12013(hhh9369* jt, hhh16835 equilibrium)
        {
            hhh14831 error;
            if (jt != null && (equilibrium == hhh16835.Sum || equilibrium == hhh16835.Max))
                error = hhh14831.None;
            else
                error = hhh14831.Usage;
            if ((int)hhh5845(error) != 0)
                return -1;
            return *(int*)((nint)jt + 56) == (int)equilibrium ? 1 : 0;
        }

        /// <summary>
        /// Returns 1 when every tree either uses the given mode (offset 60) or has flag 40 clear, 0
        /// otherwise, and -1 on errors. A tree with equilibrium code 10 stops the call only if
        /// hhh5845 returns nonzero for NoEquilibrium.
        /// </summary>
        internal static unsafe int hhh12916(hhh17010* domain, hhh16137 mode)
        {
            hhh14831 error;
            if (domain != null && (mode == hhh16137.Normal || mode == hhh16137.Fast))
                error = hhh14831.None;
            else
                error = hhh14831.Usage;
            if ((int)hhh5845(error) != 0)
                return -1;

            int* sub_domain = (int*)(*(int*)((nint)domain + 1732));
            if (sub_domain != null)
            {
                int all_sub_domains_have_mode = 1;
                for (; *sub_domain != 0; sub_domain++)
                {
                    int sub_domain_status = hhh12916((hhh17010*)(*sub_domain), mode);
                    if (sub_domain_status < 0)
                        return sub_domain_status;
                    if (sub_domain_status == 0)
                        all_sub_domains_have_mode = 0;
                }

                return all_sub_domains_have_mode;
            }

            if (*(int*)((nint)domain + 656) == 0 && (int)hhh5845(hhh14831.NotCompiled) != 0)
                return -1;

            hhh9369* junction_tree;
            for (junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                if (*(int*)((nint)junction_tree + 56) == 10 && (int)hhh5845(hhh14831.NoEquilibrium) != 0)
                    return -1;
            }

            // Trees whose flag 40 is zero match any mode, so a domain with no flagged trees always
            // answers 1.
            for (junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                if (*(int*)((nint)junction_tree + 60) != (int)mode && *(int*)((nint)junction_tree + 40) != 0)
                    return 0;
            }

            return 1;
        }

        /// <summary>
        /// Single-tree form of hhh12916 with the same NoEquilibrium gate and the same rule for flag
        /// 40.
        /// </summary>
        internal static unsafe int hhh6376(hhh9369* jt, hhh16137 mode)
        {
            hhh14831 error;
            if (jt != null && (mode == hhh16137.Normal || mode == hhh16137.Fast))
                error = hhh14831.None;
            else
                error = hhh14831.Usage;
            if ((int)hhh5845(error) != 0)
                return -1;

            if (*(int*)((nint)jt + 56) == 10 && (int)hhh5845(hhh14831.NoEquilibrium) != 0)
                return -1;

            if (*(int*)((nint)jt + 60) != (int)mode && *(int*)((nint)jt + 40) != 0)
                return 0;
            return 1;
        }

        /// <summary>
        /// Returns 1 only when every sub-domain, or every own tree, has equilibrium code 11 and has
        /// either mode code 20 or flag 40 clear. An empty tree list or an empty sub-domain array
        /// also gives 1.
        /// </summary>
        internal static unsafe int hhh10085(hhh17010* domain)
        {
            int* sub_domain = (int*)(*(int*)((nint)domain + 1732));
            if (sub_domain != null)
            {
                for (; *sub_domain != 0; sub_domain++)
                {
                    if (hhh10085((hhh17010*)(*sub_domain)) == 0)
                        return 0;
                }

                return 1;
            }

            for (hhh9369* junction_tree = (hhh9369*)(*(int*)((nint)domain + 20));
                 junction_tree != null;
                 junction_tree = (hhh9369*)(*(int*)((nint)junction_tree + 8)))
            {
                // && binds tighter than ||, so a tree with code 11 fails only when its mode is not
                // 20 and flag 40 is set.
                if (*(int*)((nint)junction_tree + 56) != 11 ||
                    *(int*)((nint)junction_tree + 60) != 20 && *(int*)((nint)junction_tree + 40) != 0)
                {
                    return 0;
                }
            }

            return 1;
        }

        internal static void cts()
        {
            ank = double.PositiveInfinity;
        }

        internal static void ctt()
        {
            anm = ank;
        }

        /// <summary>
        /// Counts the 8-byte entries before the first entry whose leading int is zero. A null list
        /// counts as 0. Example: entries at offsets 0 and 8 with the terminator at 16 give 16
        /// &gt;&gt; 3 = 2.
        /// </summary>
        internal static unsafe uint ctu(hhh13720* list)
        {
            hhh13720* entry = list;
            if (list == null)
                return 0U;
            while (*(int*)entry != 0)
                entry = (hhh13720*)((nint)entry + 8);
            return (uint)(((nint)entry - (nint)list) >> 3);
        }

        /// <summary>
        /// Grows the node's pair list to count + 2 entries: one blank slot for a new pair plus the
        /// terminator. The result of hhh10158 is stored at node offset 144 only on success, so on
        /// failure the node keeps its old list and the current error from hhh14815 is returned.
        /// </summary>
        internal static unsafe hhh14831 ctv(hhh8851* node)
        {
            hhh13720* list = (hhh13720*)(*(int*)((nint)node + 144));
            uint count = ctu(list);
            uint capacity = count + 2U;
            uint new_byte_size;
            // 536870911 is the largest entry count whose byte size, count << 3, still fits in a
            // uint. Above it, uint.MaxValue is requested instead of a wrapped small size.
            if (capacity > 536870911U)
                new_byte_size = uint.MaxValue;
            else
                new_byte_size = capacity << 3;

            hhh13720* grown = (hhh13720*)hhh10158(list, new_byte_size);
            if (grown == null)
                return hhh14815();

            *(int*)((nint)grown + (int)(count * 8U)) = 0;
            *(int*)((nint)grown + (int)(count * 8U) + 8) = 0;
            *(int*)((nint)node + 144) = (int)grown;
            return hhh14831.None;
        }

        /// <summary>
        /// Linear search of node1's pair list for the entry whose node field equals node2. It
        /// returns null when there is no list or no match.
        /// </summary>
        internal static unsafe hhh13720* ctw(hhh8851* node1, hhh8851* node2)
        {
            hhh13720* entry = (hhh13720*)(*(int*)((nint)node1 + 144));
            if (entry != null)
            {
                for (; *(int*)entry != 0; entry = (hhh13720*)((nint)entry + 8))
                {
                    if (*(int*)entry == (int)node2)
                        return entry;
                }
            }

            return null;
        }

        /// <summary>
        /// Records a constraint between two distinct nodes whose first int field is equal, and
        /// keeps both directions in step. None hands the pair to hhh10300 in both orders. Any other
        /// kind is written into node1's entry for node2, and its mirror is written into node2's
        /// entry for node1.
        /// </summary>
        internal static unsafe hhh14831 hhh6755(hhh8851* node1, hhh8851* node2, hhh7949 constraint)
        {
            hhh13720* forward;
            hhh13720* backward;
            hhh14831 error;
            if (node1 != null && node2 != null && node1 != node2 && *(int*)node1 == *(int*)node2 &&
                constraint >= hhh7949.None && constraint <= hhh7949.BackwardEdgeForbidden)
                error = hhh14831.None;
            else
                error = hhh14831.Usage;
            if ((int)hhh5845(error) != 0)
                return hhh14831.Usage;

            if (constraint == hhh7949.None)
            {
                hhh10300(node1, node2);
                hhh10300(node2, node1);
                return hhh14831.None;
            }

            forward = ctw(node1, node2);
            backward = ctw(node2, node1);
            // Only the forward entry is searched for. The backward entry is taken to exist or be
            // missing together with it, which holds as long as pairs are added here in both lists
            // at once.
            if (forward == null)
            {
                // If node1's list grows but node2's fails, node1's new slot is zero-filled, reads
                // as the terminator, and leaves node1's entry count unchanged.
                if ((int)ctv(node1) != 0 || (int)ctv(node2) != 0)
                    return hhh14815();

                hhh13720* list1 = (hhh13720*)(*(int*)((nint)node1 + 144));
                // After ctv, ctu returns the old count, because the blank slot's leading int is
                // zero. The new pair is therefore written exactly into that slot.
                forward = (hhh13720*)((nint)list1 + (int)(ctu(list1) * 8U));
                *(int*)forward = (int)node2;
                hhh13720* list2 = (hhh13720*)(*(int*)((nint)node2 + 144));
                backward = (hhh13720*)((nint)list2 + (int)(ctu(list2) * 8U));
                *(int*)backward = (int)node1;
            }

            *(int*)((nint)forward + 4) = (int)constraint;
            // Symmetric kinds are stored the same on both sides. Directional kinds swap Forward
            // and Backward: ForwardEdgeRequired on (a, b) stores BackwardEdgeRequired in b's entry
            // for a.
            switch (constraint)
            {
                case hhh7949.EdgeRequired:
                case hhh7949.EdgeForbidden:
                    *(int*)((nint)backward + 4) = (int)constraint;
                    break;
                case hhh7949.ForwardEdgeRequired:
                    *(int*)((nint)backward + 4) = (int)hhh7949.BackwardEdgeRequired;
                    break;
                case hhh7949.BackwardEdgeRequired:
                    *(int*)((nint)backward + 4) = (int)hhh7949.ForwardEdgeRequired;
                    break;
                case hhh7949.ForwardEdgeForbidden:
                    *(int*)((nint)backward + 4) = (int)hhh7949.BackwardEdgeForbidden;
                    break;
                case hhh7949.BackwardEdgeForbidden:
                    *(int*)((nint)backward + 4) = (int)hhh7949.ForwardEdgeForbidden;
                    break;
            }

            return hhh14831.None;
        }

        /// <summary>
        /// Reads the constraint from node1's point of view. It gives None when no pair entry exists
        /// and Error when the arguments fail the same checks as hhh6755.
        /// </summary>
        internal static unsafe hhh7949 hhh10587(hhh8851* node1, hhh8851* node2)
        {
            hhh13720* equation;
            hhh7949 eq_kind;
            hhh14831 error;
            if (node1 != null && node2 != null && node1 != node2 && *(int*)node1 == *(int*)node2)
                error = hhh14831.None;
            else
                error = hhh14831.Usage;
            if ((int)hhh5845(error) != 0)
                return hhh7949.Error;
            equation = ctw(node1, node2);
            if (equation != null)
                eq_kind = (hhh7949)(*(int*)((nint)equation + 4));
            else
                eq_kind = hhh7949.None;
            return eq_kind;
        }

        internal static void ctx()
        {
            ano = double.PositiveInfinity;
        }

        internal static void cty()
        {
            anq = ano;
        }

        /// <summary>
        /// Builds a name for each labelled node from its label (offset 16) and offers it through
        /// hhh15658. One scratch buffer, starting at 64 bytes, is reused for all nodes and freed on
        /// every exit after allocation.
        /// </summary>
        internal static unsafe hhh14831 hhh10788(hhh17010* domain)
        {
            uint capacity = 64U;
            sbyte* name = (sbyte*)hhh15446(64U);
            if (name == null)
                return hhh14815();

            for (hhh8851* node = (hhh8851*)(*(int*)((nint)domain + 564));
                 node != null;
                 node = (hhh8851*)(*(int*)((nint)node + 336)))
            {
                sbyte* label = (sbyte*)(*(int*)((nint)node + 16));
                if (label == null)
                    continue;

                uint length = (uint)strlen(label);
                // Capacity doubles until it exceeds the length, leaving room for the terminator
                // that strcpy writes. Example: a 64-character label grows 64 to 128.
                if (length >= capacity)
                {
                    uint new_capacity = capacity;
                    do
                    {
                        new_capacity = new_capacity << 1;
                    } while (length >= new_capacity);

                    sbyte* grown = (sbyte*)hhh10158(name, new_capacity);
                    if (grown == null)
                    {
                        free(name);
                        return hhh14815();
                    }

                    name = grown;
                    capacity = new_capacity;
                }

                strcpy(name, label);
                // A first character that is not a letter becomes '_', and every later
                // non-alphanumeric character becomes '_'. For example, "2 x" becomes "__x".
                if (isalpha((byte)(*name)) == 0)
                    *name = (sbyte)'_';
                // An empty label turns into "_". Length is set to 1 so that a clash suffix starts
                // at index 1.
                if (length == 0U)
                {
                    name[1] = 0;
                    length = 1U;
                }
                for (sbyte* c = name + 1; *c != 0; c++)
                {
                    if (isalnum((byte)(*c)) == 0)
                        *c = (sbyte)'_';
                }

                // Each NameClash appends one more '_' and tries again, growing the buffer by the
                // same doubling rule. For example, "__x" then tries "__x_".
                while (hhh15658(node, name) == hhh14831.NameClash)
                {
                    length = length + 1U;
                    if (length >= capacity)
                    {
                        uint new_capacity = capacity;
                        do
                        {
                            new_capacity = new_capacity << 1;
                        } while (length >= new_capacity);

                        sbyte* grown = (sbyte*)hhh10158(name, new_capacity);
                        if (grown == null)
                        {
                            free(name);
                            return hhh14815();
                        }

                        name = grown;
                        capacity = new_capacity;
                    }

                    name[length - 1U] = (sbyte)'_';
                    name[length] = 0;
                }

                // Any nonzero code from hhh14815 after naming a node ends the whole run with that
                // code.
                if ((int)hhh14815() != 0)
                {
                    free(name);
                    return hhh14815();
                }
            }

            free(name);
            return hhh14831.None;
        }

        internal static void ctz()
        {
            ans = double.PositiveInfinity;
        }

        internal static void cua()
        {
            anu = ans;
        }

        /// <summary>
        /// For the rectangle [x1,x2]×[y1,y2] and the line x+y=K, writes to A1 the fraction of the
        /// area where x+y&lt;K and to A2 the fraction above it; the two sum to 1. Infinite-like
        /// bounds are replaced by a point 10% of the other bound's magnitude, plus a tiny offset,
        /// beyond that bound.
        /// </summary>
        internal static unsafe void cub(double x1, double y1, double x2, double y2, double K, double* A1, double* A2)
        {
            if (x1 <= double.MinValue)
                x1 = x2 - fabs(x2) * 0.1 - 2.220446049250313e-16;
            if (y1 <= double.MinValue)
                y1 = y2 - fabs(y2) * 0.1 - 2.220446049250313e-16;

            // Each corner's value is x+y-K at that corner. If the low-low corner is already at or
            // above K, the whole rectangle lies above the line.
            double low_low = x1 + y1 - K;
            if (low_low >= 0.0)
            {
                *A1 = 0.0;
                *A2 = 1.0;
                return;
            }

            // Upper bounds are replaced only after the low-corner test, so it never depends on
            // them.
            if (x2 >= double.MaxValue)
                x2 = fabs(x1) * 0.1 + x1 + 2.220446049250313e-16;
            if (y2 >= double.MaxValue)
                y2 = fabs(y1) * 0.1 + y1 + 2.220446049250313e-16;

            double high_high = x2 + y2 - K;
            if (high_high <= 0.0)
            {
                *A1 = 1.0;
                *A2 = 0.0;
                return;
            }

            double low_high = x1 + y2 - K;
            double high_low = y1 + x2 - K;
            double width = x2 - x1;
            double height = y2 - y1;
            // Both mixed corners at or above K: only a triangle at the low-low corner lies below.
            // Example: x and y in [0,2] with K = 1 gives 0.5·1·1/4 = 0.125 for A1 and 0.875 for
            // A2.
            if (low_high >= 0.0)
            {
                if (high_low >= 0.0)
                {
                    double area = low_low * 0.5 * low_low / (height * width);
                    *A1 = area;
                    *A2 = 1.0 - area;
                }
                else
                {
                    // The line crosses the left and right edges. Averaged over x, the height below
                    // the line is K - y1 - (x1+x2)/2, so dividing by the height gives A1.
                    double half_width = width * 0.5;
                    *A1 = (half_width - high_low) / height;
                    *A2 = (half_width + low_high) / height;
                }
            }
            else if (high_low <= 0.0)
            {
                // Mirror of the triangle case: only a triangle at the high-high corner lies above
                // the line.
                double area = high_high * 0.5 * high_high / (height * width);
                *A2 = area;
                *A1 = 1.0 - area;
            }
            else
            {
                // The line crosses the top and bottom edges, so the same trapezoid average is
                // taken over y and divided by the width.
                double half_height = height * 0.5;
                *A1 = (half_height - low_high) / width;
                *A2 = (half_height + high_low) / width;
            }
        }

        /// <summary>
        /// Returns 1 for a kind-0 node of subtype 33 (offset 296) whose n+1 values at offset 300
        /// are strictly increasing, start at or below 0 and end at or above 0. Example: n = 2 with
        /// [-1, 0, 2] gives 1.
        /// </summary>
        internal static unsafe int hhh8414(hhh8851* node)
        {
            if (node != null && *(int*)((nint)node + 8) == 0 && *(int*)((nint)node + 296) == 33)
            {
                double* values = (double*)(*(int*)((nint)node + 300));
                uint n = (uint)(*(int*)((nint)node + 256));
                // Reads values[n], so the array holds n+1 entries. The !(a>b) form also lets NaN
                // end values through to the ordering loop.
                if (values != null && n >= 2U && !(values[0] > 0.0) && !(values[n] < 0.0))
                {
                    for (uint i = 0U; i < n; i++)
                    {
                        if (values[i] >= values[i + 1U])
                            return 0;
                    }

                    return 1;
                }

                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Returns 1 for a kind-0 node of subtype 32 whose first n values are exactly 0, 1, 2, ….
        /// When n is zero the answer is 1 if the array exists.
        /// </summary>
        internal static unsafe int hhh12618(hhh8851* node)
        {
            if (node != null && *(int*)((nint)node + 8) == 0 && *(int*)((nint)node + 296) == 32)
            {
                double* values = (double*)(*(int*)((nint)node + 300));
                uint n = (uint)(*(int*)((nint)node + 256));
                if (values == null)
                    return 0;
                for (uint i = 0U; i < n; i++)
                {
                    if (values[i] != i)
                        return 0;
                }

                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Adds probability × source into result element by element. Zero, negative or NaN
        /// probabilities leave result untouched.
        /// </summary>
        internal static unsafe void cuc(double* result, double* source, double probability, uint n)
        {
            if (probability > 0.0 && 0U < n)
            {
                for (uint i = 0U; i < n; i++)
                    result[i] = source[i] * probability + result[i];
            }
        }

        /// <summary>
        /// Scans boundaries v from start+1 and returns the interval just below the first boundary
        /// that is strictly greater than value, or n-1 when none is. With v = [0,10,20] and start
        /// 0, the value 10 gives 1.
        /// </summary>
        internal static unsafe uint cud(double value, double* v, uint n, uint start)
        {
            for (uint i = start + 1U; i < n; i++)
            {
                if (value < v[i])
                    return i - 1U;
            }

            return n - 1U;
        }

        /// <summary>
        /// Like cud but with &lt;=, so a value equal to a boundary falls in the lower interval.
        /// With v = [0,10,20], the value 10 gives 0.
        /// </summary>
        internal static unsafe uint cue(double value, double* v, uint n, uint start)
        {
            for (uint i = start + 1U; i < n; i++)
            {
                if (value <= v[i])
                    return i - 1U;
            }

            return n - 1U;
        }

        internal static void cug()
        {
            anw = double.PositiveInfinity;
        }

        internal static void cuh()
        {
            any = anw;
        }

        /// <summary>
        /// Copies k doubles from q to p from the front forward; k = 0 copies nothing.
        /// </summary>
        internal static unsafe void cui(double* p, double* q, uint k)
        {
            if (k > 0U)
            {
                do
                {
                    *p = *q;
                    k = k - 1U;
                    p = p + 1;
                    q = q + 1;
                } while (k > 0U);
            }
        }

        internal static void cuj()
        {
            aoa = double.PositiveInfinity;
        }

        internal static void cuk()
        {
            aoc = aoa;
        }

        /// <summary>
        /// A null buffer returns 0 whatever the incoming crc; otherwise cum does the work.
        /// </summary>
        internal static unsafe uint crc32(uint crc, byte* buf, uint len)
        {
            if (buf == null)
                return 0;
            return cum(crc, buf, len);
        }

        internal static void cun()
        {
            aog = double.PositiveInfinity;
        }

        internal static void cuo()
        {
            aoi = aog;
        }

        internal static unsafe hhh12628* hhh5944()
        {
            return hhh15328(0);
        }

        internal static void cup()
        {
            aok = double.PositiveInfinity;
        }

        internal static void cuq()
        {
            aom = aok;
        }

        /// <summary>
        /// Builds a domain from the value at cc offset 12 and fills it through hhh13619, returning
        /// it as hhh14451*. It returns null on a null argument or on any failure.
        /// </summary>
        internal static unsafe hhh14451* hhh16107(hhh12628* cc)
        {
            hhh14831 error;
            if (cc == null)
                error = hhh14831.Usage;
            else
                error = hhh14831.None;
            if ((int)hhh5845(error) != 0)
                return null;
            hhh17010* domain;
            domain = hhh16318(*(hhh14781*)((nint)cc + 12));
            if (domain == null)
                return null;
            // The error is read before hhh8630 disposes of the half-built domain and is passed to
            // hhh5845 afterwards. The reported failure is therefore the one from hhh13619.
            if ((int)hhh13619(cc, domain) != 0)
            {
                hhh14831 returned_error;
                returned_error = hhh14815();
                hhh8630(domain);
                hhh5845(returned_error);
                return null;
            }

            return (hhh14451*)domain;
        }

        internal static void cur()
        {
            aoo = double.PositiveInfinity;
        }

        internal static void cus()
        {
            aoq = aoo;
        }

        /// <summary>
        /// Allocates a zeroed 52-byte (13-int) link that points to home in slot 1. With link
        /// nonzero it is pushed onto home's list at offset 28 through slot 12, and it takes the
        /// incremented counter at home offset 12 as its number in slot 0. Example: a counter of 4
        /// gives number 5.
        /// </summary>
        internal static unsafe hhh16573* hhh17256(hhh17010* home, int link)
        {
            hhh16573* link1;
            link1 = (hhh16573*)hhh15446(52u);
            if (link1 == null)
                return null;
            ((int*)link1)[0] = 0;
            ((int*)link1)[1] = (int)home;
            ((int*)link1)[3] = 0;
            ((int*)link1)[2] = 0;
            ((int*)link1)[5] = 0;
            ((int*)link1)[4] = 0;
            ((int*)link1)[6] = 0;
            ((int*)link1)[9] = 0;
            ((int*)link1)[8] = 0;
            ((int*)link1)[7] = 0;
            ((int*)link1)[10] = 0;
            ((int*)link1)[11] = 0;
            if (link != 0)
            {
                ((int*)link1)[12] = *(int*)((nint)home + 28);
                *(int*)((nint)home + 28) = (int)link1;
                *(int*)((nint)home + 12) = *(int*)((nint)home + 12) + 1;
                ((int*)link1)[0] = *(int*)((nint)home + 12);
            }

            return link1;
        }

        /// <summary>
        /// Uses A1, or A2 when A1 is null, and likewise B1 or B2. It creates a link in that A's
        /// home and stores all four inputs at offsets 8–20. If hhh12058 fails, the link is passed
        /// to hhh10712 and null is returned.
        /// </summary>
        internal static unsafe hhh16573* hhh15382(hhh12146* A1, hhh12146* A2, hhh12146* B1, hhh12146* B2, int link)
        {
            hhh16573* v7;
            hhh12146* A;
            hhh12146* B;
            if (A1 != null)
                A = A1;
            else
                A = A2;
            if (B1 != null)
                B = B1;
            else
                B = B2;
            v7 = hhh17256((hhh17010*)(*(int*)((nint)A + 4)), link);
            if (v7 == null)
                return null;
            *(int*)((nint)v7 + 8) = (int)A1;
            *(int*)((nint)v7 + 12) = (int)A2;
            *(int*)((nint)v7 + 16) = (int)B1;
            *(int*)((nint)v7 + 20) = (int)B2;
            if ((int)hhh12058(v7, A, B) == 0)
                return v7;
            hhh10712(v7);
            return null;
        }

        /// <summary>
        /// Allocates room for twice the count at A offset 24, in 12-byte entries. cuw fills only
        /// the second half, which starts at entry index count.
        /// </summary>
        internal static unsafe hhh11214* cuu(hhh12146* A, hhh8851** B_nodes)
        {
            hhh11214* r_fields;
            uint v6;
            int n_bytes;
            v6 = (uint)(*(int*)((nint)A + 24) << 1);
            // 357913941 is the largest count whose 12-byte size fits in a uint. Beyond it, -1 is
            // passed, which becomes a uint.MaxValue request.
            if (v6 > 357913941u)
                n_bytes = -1;
            else
                n_bytes = (int)v6 * 12;
            r_fields = (hhh11214*)hhh15446((uint)n_bytes);
            if (r_fields == null)
                return null;
            cuw((hhh11214*)(*(int*)((nint)A + 24) * 12 + (nint)r_fields), A, B_nodes);
            return r_fields;
        }

        /// <summary>
        /// Allocates one 12-byte entry per count at table offset 24 and has cuv fill them. The node
        /// array comes from the model's first field, together with the value hhh14594 returns for
        /// that array.
        /// </summary>
        internal static unsafe hhh11214* hhh6091(hhh12146* table, hhh15505* model)
        {
            hhh11214* r_fields;
            uint v4;
            int n_bytes;
            v4 = (uint)(*(int*)((nint)table + 24));
            if (v4 > 357913941u)
                n_bytes = -1;
            else
                n_bytes = (int)v4 * 12;
            r_fields = (hhh11214*)hhh15446((uint)n_bytes);
            if (r_fields == null)
                return null;
            hhh8851** v2;
            v2 = (hhh8851**)(*(int*)model);
            cuv(r_fields, table, v2, hhh14594(v2));
            return r_fields;
        }
    }
}
