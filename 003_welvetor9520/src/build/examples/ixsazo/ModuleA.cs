/*
 * Validates, queries and edits junction-tree style records reached through raw pointers at fixed
 * byte offsets. A composite domain keeps a null-terminated array of child domains at offset 1720,
 * which the recursive checks walk. A leaf domain keeps a singly linked list of Chain records at
 * offset 20, linked through offset 8, and a list of GraphNode records at offset 564, linked
 * through offset 312. Many entry points validate their arguments, pass the verdict to SetStatus
 * and return -1, null or a status when SetStatus returns nonzero. Other helpers keep per-node link
 * lists, sanitize node names, split a rectangle between two weights, scan sorted vectors and build
 * control blocks and tables.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Positive infinity is larger than any finite double, so the first finite value compared
    /// against the reset bound is smaller than it. The other Reset/Save pairs below follow the same
    /// pattern with their own fields.
    /// </summary>
    internal static void ResetMinBoundA()
    {
        Module1.minBoundA = double.PositiveInfinity;
    }

    /// <summary>
    /// Copies the current bound into its saved twin so the working value can be reset again without
    /// losing it.
    /// </summary>
    internal static void SaveMinBoundA()
    {
        Module1.savedMinBoundA = Module1.minBoundA;
    }

    /// <summary>
    /// Returns the product of the doubles at offset 104 across the domain's chain list, or -1.0
    /// after a failing status check. Validation happens in a fixed order: domain argument and the
    /// int at 584, then the int at 656, then every chain's kind, then IsInconsistent. Only after
    /// all of these pass does the multiplication run.
    /// </summary>
    internal unsafe static double ProductOfNodeWeights(Domain* domain)
    {
        StatusCode flag;
        // A null domain and a nonzero int at offset 584 are both reported as InvalidUsage.
        if (domain != null && *(int*)((IntPtr)domain + 584) == 0)
        {
            flag = StatusCode.NoError;
        }
        else
        {
            flag = StatusCode.InvalidUsage;
        }
        if (Module1.SetStatus(flag) != 0)
        {
            return -1.0;
        }
        // When the int at 656 is zero, NotCompiled is reported; the method goes on only if
        // SetStatus returns zero for it.
        if (*(int*)((IntPtr)domain + 656) == 0 && Module1.SetStatus(StatusCode.NotCompiled) != 0)
        {
            return -1.0;
        }
        Chain* ptr = *(Chain**)((IntPtr)domain + 20);
        if (ptr != null)
        {
            do
            {
                // Every chain is checked before any product is taken. A kind of 10 at offset 56 is
                // reported as NotPropagated, and any kind other than 11 is reported as
                // InvalidUsage.
                if (*(int*)((IntPtr)ptr + 56) == 10 && Module1.SetStatus(StatusCode.NotPropagated) != 0)
                {
                    return -1.0;
                }
                StatusCode flag2;
                if (*(int*)((IntPtr)ptr + 56) == 11)
                {
                    flag2 = StatusCode.NoError;
                }
                else
                {
                    flag2 = StatusCode.InvalidUsage;
                }
                if (Module1.SetStatus(flag2) != 0)
                {
                    return -1.0;
                }
                ptr = *(Chain**)((IntPtr)ptr + 8);
            }
            while (ptr != null);
        }
        // The inconsistency status is set unconditionally here, and the method returns -1.0
        // whatever SetStatus returns.
        if (Module1.IsInconsistent(domain) != 0)
        {
            Module1.SetStatus(StatusCode.Inconsistency);
            return -1.0;
        }
        Chain* ptr2 = *(Chain**)((IntPtr)domain + 20);
        // The product starts from the first chain's value, so a one-chain domain returns that
        // value unchanged. For example, values 0.5 and 0.2 give 0.1.
        double num2 = *(double*)((IntPtr)ptr2 + 104);
        ptr2 = *(Chain**)((IntPtr)ptr2 + 8);
        if (ptr2 != null)
        {
            do
            {
                num2 = *(double*)((IntPtr)ptr2 + 104) * num2;
                ptr2 = *(Chain**)((IntPtr)ptr2 + 8);
            }
            while (ptr2 != null);
        }
        return num2;
    }

    internal static void ResetMinBoundB()
    {
        Module1.minBoundB = double.PositiveInfinity;
    }

    internal static void SaveMinBoundB()
    {
        Module1.savedMinBoundB = Module1.minBoundB;
    }

    /// <summary>
    /// For a node whose int at 8 is zero, returns 1 when the int at 264 is anything but -1, and 0
    /// when it is -1. For any other node it returns the int at 248 as stored.
    /// </summary>
    internal unsafe static int ResolveNodeState(GraphNode* node)
    {
        return (*(int*)((IntPtr)node + 8) == 0) ? ((*(int*)((IntPtr)node + 264) == -1) ? 0 : 1) : (*(int*)((IntPtr)node + 248));
    }

    /// <summary>
    /// Has the same body as ResolveNodeState and gives the same result for the same node.
    /// </summary>
    internal unsafe static int ResolveNodeStateAlt(GraphNode* node)
    {
        return (*(int*)((IntPtr)node + 8) == 0) ? ((*(int*)((IntPtr)node + 264) == -1) ? 0 : 1) : (*(int*)((IntPtr)node + 248));
    }

    /// <summary>
    /// Follows the same pattern as ResolveNodeState but reads offset 272 for the test and offset
    /// 252 for the direct value.
    /// </summary>
    internal unsafe static int ResolveNodeLimit(GraphNode* node)
    {
        return (*(int*)((IntPtr)node + 8) == 0) ? ((*(int*)((IntPtr)node + 272) == -1) ? 0 : 1) : (*(int*)((IntPtr)node + 252));
    }

    /// <summary>
    /// Differs from ResolveNodeLimit only in the test. Any negative int at 272 yields 0, not just
    /// -1; for example, -5 gives 0 here but 1 in ResolveNodeLimit.
    /// </summary>
    internal unsafe static int ResolveNodeLimitSigned(GraphNode* node)
    {
        return (*(int*)((IntPtr)node + 8) == 0) ? ((*(int*)((IntPtr)node + 272) < 0) ? 0 : 1) : (*(int*)((IntPtr)node + 252));
    }

    /// <summary>
    /// Returns 1 as soon as any leaf reached from this domain has a chain with a nonzero count at
    /// offset 36 or unpropagated evidence. Otherwise it returns 0.
    /// </summary>
    internal unsafe static int HasPendingWork(Domain* domain)
    {
        // A nonzero child-array pointer marks a composite domain, which answers only through its
        // children and never looks at its own chain list.
        if (*(int*)((IntPtr)domain + 1720) != 0)
        {
            Domain** ptr = *(Domain***)((IntPtr)domain + 1720);
            Domain* ptr2 = *ptr;
            if (ptr2 != null)
            {
                do
                {
                    if (Module1.HasPendingWork(ptr2) != 0)
                    {
                        return 1;
                    }
                    // Child domain pointers are 4 bytes apart, so the array is read as 32-bit
                    // pointers up to the null terminator.
                    ptr = (Domain**)((IntPtr)ptr + 4);
                    ptr2 = *ptr;
                }
                while (ptr2 != null);
            }
            return 0;
        }
        Chain* ptr3 = *(Chain**)((IntPtr)domain + 20);
        if (ptr3 != null)
        {
            do
            {
                // The count test short-circuits, so HasUnpropagatedEvidence runs only for chains
                // whose count at 36 is zero.
                if (*(uint*)((IntPtr)ptr3 + 36) > 0U || Module1.HasUnpropagatedEvidence(ptr3) != 0)
                {
                    return 1;
                }
                ptr3 = *(Chain**)((IntPtr)ptr3 + 8);
            }
            while (ptr3 != null);
        }
        return 0;
    }

    /// <summary>
    /// Checks a single chain the same way HasPendingWork checks each chain in a leaf. Returns -1
    /// for a null chain, 1 when work is pending and 0 otherwise.
    /// </summary>
    internal unsafe static int CheckPendingJoint(Chain* jt)
    {
        StatusCode status;
        if (jt == null)
        {
            status = StatusCode.InvalidUsage;
        }
        else
        {
            status = StatusCode.NoError;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return -1;
        }
        // Yields 0 only when the count at 36 is zero and HasUnpropagatedEvidence also returns
        // zero.
        return (*(uint*)((IntPtr)jt + 36) == 0U && Module1.HasUnpropagatedEvidence(jt) == 0) ? 0 : 1;
    }

    /// <summary>
    /// Returns 1 if any chain in any leaf under this domain has a nonzero int at offset 40. It
    /// follows the same composite/leaf split as HasPendingWork.
    /// </summary>
    internal unsafe static int HasActiveFlagRecursive(Domain* domain)
    {
        if (*(int*)((IntPtr)domain + 1720) != 0)
        {
            Domain** ptr = *(Domain***)((IntPtr)domain + 1720);
            Domain* ptr2 = *ptr;
            if (ptr2 != null)
            {
                do
                {
                    if (Module1.HasActiveFlagRecursive(ptr2) != 0)
                    {
                        return 1;
                    }
                    ptr = (Domain**)((IntPtr)ptr + 4);
                    ptr2 = *ptr;
                }
                while (ptr2 != null);
            }
            return 0;
        }
        Chain* ptr3 = *(Chain**)((IntPtr)domain + 20);
        if (ptr3 != null)
        {
            do
            {
                if (*(int*)((IntPtr)ptr3 + 40) != 0)
                {
                    return 1;
                }
                ptr3 = *(Chain**)((IntPtr)ptr3 + 8);
            }
            while (ptr3 != null);
        }
        return 0;
    }

    /// <summary>
    /// Returns the chain's int at offset 40 as stored, or -1 with InvalidUsage for a null chain.
    /// </summary>
    internal unsafe static int ReadFlag40(Chain* jt)
    {
        StatusCode status;
        if (jt == null)
        {
            status = StatusCode.InvalidUsage;
        }
        else
        {
            status = StatusCode.NoError;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return -1;
        }
        return *(int*)((IntPtr)jt + 40);
    }

    /// <summary>
    /// Matches HasActiveFlagRecursive but tests the int at offset 44.
    /// </summary>
    internal unsafe static int HasActiveFlag44Recursive(Domain* domain)
    {
        if (*(int*)((IntPtr)domain + 1720) != 0)
        {
            Domain** ptr = *(Domain***)((IntPtr)domain + 1720);
            Domain* ptr2 = *ptr;
            if (ptr2 != null)
            {
                do
                {
                    if (Module1.HasActiveFlag44Recursive(ptr2) != 0)
                    {
                        return 1;
                    }
                    ptr = (Domain**)((IntPtr)ptr + 4);
                    ptr2 = *ptr;
                }
                while (ptr2 != null);
            }
            return 0;
        }
        Chain* ptr3 = *(Chain**)((IntPtr)domain + 20);
        if (ptr3 != null)
        {
            do
            {
                if (*(int*)((IntPtr)ptr3 + 44) != 0)
                {
                    return 1;
                }
                ptr3 = *(Chain**)((IntPtr)ptr3 + 8);
            }
            while (ptr3 != null);
        }
        return 0;
    }

    /// <summary>
    /// Returns the chain's int at offset 44, or -1 with InvalidUsage when the chain is null.
    /// </summary>
    internal unsafe static int ReadFlag44(Chain* jt)
    {
        StatusCode status;
        if (jt == null)
        {
            status = StatusCode.InvalidUsage;
        }
        else
        {
            status = StatusCode.NoError;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return -1;
        }
        return *(int*)((IntPtr)jt + 44);
    }

    /// <summary>
    /// Scans only this domain's own chain list for a nonzero int at 48. Unlike the functions above,
    /// it does not descend into a child-domain array.
    /// </summary>
    internal unsafe static int HasAnyFlag48(Domain* domain)
    {
        Chain* ptr = *(Chain**)((IntPtr)domain + 20);
        if (ptr != null)
        {
            do
            {
                if (*(int*)((IntPtr)ptr + 48) != 0)
                {
                    return 1;
                }
                ptr = *(Chain**)((IntPtr)ptr + 8);
            }
            while (ptr != null);
        }
        return 0;
    }

    /// <summary>
    /// Returns the chain's int at offset 48, or -1 with InvalidUsage when the chain is null.
    /// </summary>
    internal unsafe static int ReadFlag48(Chain* jt)
    {
        StatusCode status;
        if (jt == null)
        {
            status = StatusCode.InvalidUsage;
        }
        else
        {
            status = StatusCode.NoError;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return -1;
        }
        return *(int*)((IntPtr)jt + 48);
    }

    /// <summary>
    /// Reads the node's float array at 268, whose length is the count at 248. Returns the index of
    /// its single nonzero entry when that entry is exactly 1. Examples: [0,1,0] gives 1, [0,0.5]
    /// gives -2 because a nonzero entry is not 1, [0,0] gives -2, and [1,1] gives -1. An empty
    /// array also gives -1.
    /// </summary>
    internal unsafe static int FindSingleUnitIndex(GraphNode* node)
    {
        uint num3 = 0U;
        float* ptr = *(float**)((IntPtr)node + 268);
        uint num2 = *(uint*)((IntPtr)node + 248);
        uint num = 0U;
        uint num4 = 0U;
        if (0U < num2)
        {
            do
            {
                // Any nonzero value other than exactly 1 ends the scan with -2 at once.
                if (ptr[num4] != 0f)
                {
                    if (ptr[num4] != 1f)
                    {
                        return -2;
                    }
                    num += 1U;
                    num3 = num4;
                }
                num4 += 1U;
            }
            while (num4 < num2);
            if (num == 1U)
            {
                return (int)num3;
            }
            // With zero ones, or with several ones but some zeros, the result is -2. Only an array
            // made entirely of ones, with more than one element, reaches the -1 below.
            if (num < num2)
            {
                return -2;
            }
        }
        return -1;
    }

    /// <summary>
    /// Transfers the source node's current value to the target through EnterValue, SelectState or
    /// SetLikelihood, or retracts the target when the source is null or holds nothing.
    /// </summary>
    internal unsafe static void CopyNodeValue(GraphNode* target, GraphNode* source)
    {
        if (source != null)
        {
            int num = *(int*)((IntPtr)source + 8);
            // Decides whether the source holds a value. A node with kind 0 at offset 8 holds one
            // when its index at 264 is not -1; any other kind holds one when the int at 248 is
            // nonzero.
            if (num == 0 ? *(int*)((IntPtr)source + 264) != -1 : *(int*)((IntPtr)source + 248) != 0)
            {
                // Kinds zero and below are copied as discrete findings. Positive kinds are copied
                // through the double at 256.
                if (num <= 0)
                {
                    int num2 = *(int*)((IntPtr)source + 264);
                    // A negative index at 264 means the float array at 268 is passed as a
                    // likelihood. A non-negative index selects that single state.
                    if (num2 < 0)
                    {
                        Module1.SetLikelihood(target, *(float**)((IntPtr)source + 268));
                    }
                    else
                    {
                        Module1.SelectState(target, (uint)num2);
                    }
                }
                else
                {
                    Module1.EnterValue(target, *(double*)((IntPtr)source + 256));
                }
            }
            else
            {
                Module1.RetractFindings(target);
            }
        }
        else
        {
            Module1.RetractFindings(target);
        }
    }

    /// <summary>
    /// Retracts findings on every node in the domain's node list whose int at offset 8 is zero or
    /// positive. Nodes with a negative value there are left untouched.
    /// </summary>
    internal unsafe static StatusCode ClearNonNegativeNodes(Domain* domain)
    {
        StatusCode status;
        if (domain == null)
        {
            status = StatusCode.InvalidUsage;
        }
        else
        {
            status = StatusCode.NoError;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return StatusCode.InvalidUsage;
        }
        GraphNode* ptr = *(GraphNode**)((IntPtr)domain + 564);
        if (ptr != null)
        {
            do
            {
                if (*(int*)((IntPtr)ptr + 8) >= 0)
                {
                    Module1.RetractFindings(ptr);
                }
                // Reads the next-node link at offset 312 after RetractFindings, so the walk
                // depends on that call leaving the link in place.
                ptr = *(GraphNode**)((IntPtr)ptr + 312);
            }
            while (ptr != null);
        }
        return StatusCode.NoError;
    }

    /// <summary>
    /// Returns 1 when every leaf chain under the domain has kind equal to the requested
    /// equilibrium, 0 on a mismatch, and -1 on error. Only Sum and Max are accepted.
    /// </summary>
    internal unsafe static int CheckEquilibriumRecursive(Domain* domain, ElementKind equilibrium)
    {
        StatusCode status;
        if (domain != null && (equilibrium == ElementKind.Sum || equilibrium == ElementKind.Max))
        {
            status = StatusCode.NoError;
        }
        else
        {
            status = StatusCode.InvalidUsage;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return -1;
        }
        if (*(int*)((IntPtr)domain + 1720) != 0)
        {
            Domain** ptr = *(Domain***)((IntPtr)domain + 1720);
            Domain* ptr2 = *ptr;
            if (ptr2 != null)
            {
                // Keeps going after a child returns 0, so a later child's error still surfaces as
                // a negative result instead of being hidden by the mismatch.
                int num = 1;
                do
                {
                    int result;
                    if ((result = Module1.CheckEquilibriumRecursive(ptr2, equilibrium)) < 0)
                    {
                        return result;
                    }
                    // Any child at 0 makes the whole composite 0. A composite with an empty child
                    // array returns 1.
                    if (result == 0)
                    {
                        num = 0;
                    }
                    ptr = (Domain**)((IntPtr)ptr + 4);
                    ptr2 = *ptr;
                }
                while (ptr2 != null);
                return num;
            }
            return 1;
        }
        // The compiled check applies only to leaf domains, because composites return above before
        // reaching it.
        if (*(int*)((IntPtr)domain + 656) == 0 && Module1.SetStatus(StatusCode.NotCompiled) != 0)
        {
            return -1;
        }
        Chain* ptr3 = *(Chain**)((IntPtr)domain + 20);
        if (ptr3 != null)
        {
            do
            {
                // Compares the raw int at 56 with the enum's numeric value and stops at the first
                // chain that differs.
                if (*(int*)((IntPtr)ptr3 + 56) != (int)equilibrium)
                {
                    return 0;
                }
                ptr3 = *(Chain**)((IntPtr)ptr3 + 8);
            }
            while (ptr3 != null);
        }
        return 1;
    }

    /// <summary>
    /// Single-chain form of CheckEquilibriumRecursive: 1 on a match, 0 on a difference, -1 for a
    /// null chain or an equilibrium other than Sum or Max.
    /// </summary>
    internal unsafe static int MatchesEquilibrium(Chain* jt, ElementKind equilibrium)
    {
        StatusCode status;
        if (jt != null && (equilibrium == ElementKind.Sum || equilibrium == ElementKind.Max))
        {
            status = StatusCode.NoError;
        }
        else
        {
            status = StatusCode.InvalidUsage;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return -1;
        }
        return (*(int*)((IntPtr)jt + 56) != (int)equilibrium) ? 0 : 1;
    }

    /// <summary>
    /// Returns 1 when every leaf chain under the domain either has a zero flag at offset 40 or has
    /// a mode at offset 60 equal to the requested one. Otherwise it returns 0, or -1 on error; only
    /// Normal and Fast are accepted.
    /// </summary>
    internal unsafe static int CheckModeRecursive(Domain* domain, EvidenceMode mode)
    {
        StatusCode status;
        if (domain != null && (mode == EvidenceMode.Normal || mode == EvidenceMode.Fast))
        {
            status = StatusCode.NoError;
        }
        else
        {
            status = StatusCode.InvalidUsage;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return -1;
        }
        if (*(int*)((IntPtr)domain + 1720) != 0)
        {
            Domain** ptr = *(Domain***)((IntPtr)domain + 1720);
            Domain* ptr2 = *ptr;
            if (ptr2 != null)
            {
                int num = 1;
                do
                {
                    int result;
                    if ((result = Module1.CheckModeRecursive(ptr2, mode)) < 0)
                    {
                        return result;
                    }
                    if (result == 0)
                    {
                        num = 0;
                    }
                    ptr = (Domain**)((IntPtr)ptr + 4);
                    ptr2 = *ptr;
                }
                while (ptr2 != null);
                return num;
            }
            return 1;
        }
        if (*(int*)((IntPtr)domain + 656) == 0 && Module1.SetStatus(StatusCode.NotCompiled) != 0)
        {
            return -1;
        }
        // A first full pass looks only for the kind 10 that triggers NotPropagated. That error
        // therefore wins over a mode mismatch in an earlier chain, which a single combined pass
        // would have reported as 0 instead.
        Chain* ptr3 = *(Chain**)((IntPtr)domain + 20);
        if (ptr3 != null)
        {
            do
            {
                if (*(int*)((IntPtr)ptr3 + 56) == 10 && Module1.SetStatus(StatusCode.NotPropagated) != 0)
                {
                    return -1;
                }
                ptr3 = *(Chain**)((IntPtr)ptr3 + 8);
            }
            while (ptr3 != null);
        }
        Chain* ptr4 = *(Chain**)((IntPtr)domain + 20);
        if (ptr4 != null)
        {
            do
            {
                // Chains with a zero flag at 40 pass whatever their mode. For example, a chain
                // with mode Fast and flag 0 does not fail a check for Normal.
                if (*(int*)((IntPtr)ptr4 + 60) != (int)mode && *(int*)((IntPtr)ptr4 + 40) != 0)
                {
                    return 0;
                }
                ptr4 = *(Chain**)((IntPtr)ptr4 + 8);
            }
            while (ptr4 != null);
        }
        return 1;
    }

    /// <summary>
    /// Single-chain form of CheckModeRecursive, with the same NotPropagated check before the mode
    /// comparison.
    /// </summary>
    internal unsafe static int MatchesMode(Chain* jt, EvidenceMode mode)
    {
        StatusCode status;
        if (jt != null && (mode == EvidenceMode.Normal || mode == EvidenceMode.Fast))
        {
            status = StatusCode.NoError;
        }
        else
        {
            status = StatusCode.InvalidUsage;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return -1;
        }
        if (*(int*)((IntPtr)jt + 56) == 10 && Module1.SetStatus(StatusCode.NotPropagated) != 0)
        {
            return -1;
        }
        return (*(int*)((IntPtr)jt + 60) != (int)mode && *(int*)((IntPtr)jt + 40) != 0) ? 0 : 1;
    }

    /// <summary>
    /// Returns 1 when every leaf chain has kind 11 at offset 56 and either mode 20 at offset 60 or
    /// a zero flag at 40. A composite with no children counts as 1.
    /// </summary>
    internal unsafe static int AllEquilibriumNeutral(Domain* domain)
    {
        if (*(int*)((IntPtr)domain + 1720) != 0)
        {
            Domain** ptr = *(Domain***)((IntPtr)domain + 1720);
            Domain* ptr2 = *ptr;
            if (ptr2 != null)
            {
                do
                {
                    if (Module1.AllEquilibriumNeutral(ptr2) == 0)
                    {
                        return 0;
                    }
                    ptr = (Domain**)((IntPtr)ptr + 4);
                    ptr2 = *ptr;
                }
                while (ptr2 != null);
            }
            return 1;
        }
        Chain* ptr3 = *(Chain**)((IntPtr)domain + 20);
        if (ptr3 != null)
        {
            do
            {
                // One chain failing either part is enough to return 0 for this leaf and for every
                // composite above it.
                if (*(int*)((IntPtr)ptr3 + 56) != 11 || (*(int*)((IntPtr)ptr3 + 60) != 20 && *(int*)((IntPtr)ptr3 + 40) != 0))
                {
                    return 0;
                }
                ptr3 = *(Chain**)((IntPtr)ptr3 + 8);
            }
            while (ptr3 != null);
        }
        return 1;
    }

    internal static void ResetMinBoundC()
    {
        Module1.minBoundC = double.PositiveInfinity;
    }

    internal static void SaveMinBoundC()
    {
        Module1.savedMinBoundC = Module1.minBoundC;
    }

    /// <summary>
    /// Counts 8-byte link entries up to the first one whose leading int is zero; a null list has
    /// zero entries. For example, a terminator at byte 24 gives 24 &gt;&gt; 3 = 3 entries.
    /// </summary>
    internal unsafe static uint CountListEntries(LinkEntry* list)
    {
        if (list == null)
        {
            return 0U;
        }
        LinkEntry* ptr = list;
        if (*(int*)list != 0)
        {
            do
            {
                ptr = (LinkEntry*)((IntPtr)ptr + 8);
            }
            while (*(int*)ptr != 0);
        }
        // The byte distance from the list start to the terminator, divided by the 8-byte entry
        // size, is the entry count.
        return (uint)(((long)ptr - (long)list) >> 3);
    }

    /// <summary>
    /// Grows the node's link list at offset 136 by one zeroed slot and keeps a zero terminator
    /// after it. The caller then fills the new slot at the old count.
    /// </summary>
    internal unsafe static StatusCode AppendListEntry(GraphNode* node)
    {
        LinkEntry* list = *(LinkEntry**)((IntPtr)node + 136);
        uint num2 = Module1.CountListEntries(list);
        // Two slots are added to the old count: one new entry and one terminator.
        uint num3 = num2 + 2U;
        uint num4;
        // Above 536870911 entries, multiplying by 8 would pass the uint range, so the byte size
        // saturates to uint.MaxValue instead of wrapping to a small number.
        if (num3 > 536870911U)
        {
            num4 = uint.MaxValue;
        }
        else
        {
            num4 = num3 << 3;
        }
        LinkEntry* ptr = (LinkEntry*)Module1.Reallocate(list, num4);
        // On failure the node keeps its old list pointer. On success, the leading ints of the new
        // slot and the slot after it are zeroed, so CountListEntries returns the old count and
        // that new slot is where the next entry goes.
        if (ptr == null)
        {
            return Module1.GetStatus();
        }
        *(int*)((IntPtr)ptr + (int)(num2 * 8U)) = 0;
        *(int*)((IntPtr)ptr + (int)(num2 * 8U) + 8) = 0;
        *(LinkEntry**)((IntPtr)node + 136) = ptr;
        return StatusCode.NoError;
    }

    /// <summary>
    /// Returns the address of the entry in node1's list whose node pointer equals node2, or null
    /// when node1 has no list or no such entry.
    /// </summary>
    internal unsafe static LinkEntry* FindLinkEntry(GraphNode* node1, GraphNode* node2)
    {
        LinkEntry* ptr = *(LinkEntry**)((IntPtr)node1 + 136);
        if (ptr != null)
        {
            GraphNode* entryNode = *(GraphNode**)ptr;
            while (entryNode != null)
            {
                if (entryNode == node2)
                {
                    return ptr;
                }
                ptr = (LinkEntry*)((IntPtr)ptr + 8);
                entryNode = *(GraphNode**)ptr;
            }
        }
        return null;
    }

    /// <summary>
    /// Sets, changes or removes the constraint between two nodes, storing one entry in each node's
    /// list so the relation can be read from either side.
    /// </summary>
    internal unsafe static StatusCode LinkNodes(GraphNode* node1, GraphNode* node2, LinkConstraint constraint)
    {
        StatusCode flag;
        // The nodes must be distinct, must share the same leading int, and the constraint must lie
        // in the range None through BackwardEdgeForbidden.
        if (node1 == null || node2 == null || node1 == node2 || *(int*)node1 != *(int*)node2 || constraint < LinkConstraint.None || constraint > LinkConstraint.BackwardEdgeForbidden)
        {
            flag = StatusCode.InvalidUsage;
        }
        else
        {
            flag = StatusCode.NoError;
        }
        if (Module1.SetStatus(flag) != 0)
        {
            return StatusCode.InvalidUsage;
        }
        // None removes the pair from both lists instead of storing a None entry. That is why
        // GetLinkConstraint reports None for a missing entry.
        if (constraint == LinkConstraint.None)
        {
            Module1.RemoveLinkEntry(node1, node2);
            Module1.RemoveLinkEntry(node2, node1);
        }
        else
        {
            LinkEntry* ptr = Module1.FindLinkEntry(node1, node2);
            LinkEntry* ptr2 = Module1.FindLinkEntry(node2, node1);
            if (ptr == null)
            {
                // Both lists are grown before any slot is written. Reallocation can move a list,
                // so the list pointers are read again from offset 136 afterwards.
                if (Module1.AppendListEntry(node1) != StatusCode.NoError || Module1.AppendListEntry(node2) != StatusCode.NoError)
                {
                    return Module1.GetStatus();
                }
                // The count after growing equals the old count, because the new slot's leading int
                // is zero, so the index points at the freshly added slot.
                LinkEntry* list1 = *(LinkEntry**)((IntPtr)node1 + 136);
                uint num3 = Module1.CountListEntries(list1);
                ptr = (LinkEntry*)((IntPtr)list1 + (int)(num3 * 8U));
                *(GraphNode**)ptr = node2;
                LinkEntry* list2 = *(LinkEntry**)((IntPtr)node2 + 136);
                uint num5 = Module1.CountListEntries(list2);
                ptr2 = (LinkEntry*)((IntPtr)list2 + (int)(num5 * 8U));
                *(GraphNode**)ptr2 = node1;
            }
            *(int*)((IntPtr)ptr + 4) = (int)constraint;
            // The reverse entry mirrors the forward one. Undirected constraints are copied as they
            // are, and forward and backward swap. For example, LinkNodes(a, b,
            // ForwardEdgeRequired) stores BackwardEdgeRequired in b's entry for a.
            switch (constraint)
            {
                case LinkConstraint.EdgeRequired:
                case LinkConstraint.EdgeForbidden:
                    *(int*)((IntPtr)ptr2 + 4) = (int)constraint;
                    break;
                case LinkConstraint.ForwardEdgeRequired:
                    *(int*)((IntPtr)ptr2 + 4) = (int)LinkConstraint.BackwardEdgeRequired;
                    break;
                case LinkConstraint.BackwardEdgeRequired:
                    *(int*)((IntPtr)ptr2 + 4) = (int)LinkConstraint.ForwardEdgeRequired;
                    break;
                case LinkConstraint.ForwardEdgeForbidden:
                    *(int*)((IntPtr)ptr2 + 4) = (int)LinkConstraint.BackwardEdgeForbidden;
                    break;
                case LinkConstraint.BackwardEdgeForbidden:
                    *(int*)((IntPtr)ptr2 + 4) = (int)LinkConstraint.ForwardEdgeForbidden;
                    break;
            }
        }
        return StatusCode.NoError;
    }

    /// <summary>
    /// Reads the constraint stored in node1's entry for node2. Returns Error after failed
    /// validation and None when no entry exists.
    /// </summary>
    internal unsafe static LinkConstraint GetLinkConstraint(GraphNode* node1, GraphNode* node2)
    {
        StatusCode flag;
        if (node1 == null || node2 == null || node1 == node2 || *(int*)node1 != *(int*)node2)
        {
            flag = StatusCode.InvalidUsage;
        }
        else
        {
            flag = StatusCode.NoError;
        }
        if (Module1.SetStatus(flag) != 0)
        {
            return LinkConstraint.Error;
        }
        LinkEntry* ptr = Module1.FindLinkEntry(node1, node2);
        if (ptr != null)
        {
            return *(LinkConstraint*)((IntPtr)ptr + 4);
        }
        return LinkConstraint.None;
    }

    internal static void ResetMinBoundD()
    {
        Module1.minBoundD = double.PositiveInfinity;
    }

    internal static void SaveMinBoundD()
    {
        Module1.savedMinBoundD = Module1.minBoundD;
    }

    /// <summary>
    /// Rewrites every named node's name into a form that starts with a letter or underscore and
    /// continues with letters, digits or underscores. Underscores are appended until SetNodeName no
    /// longer reports DuplicateName. One growing scratch buffer is shared by all nodes and freed
    /// before every return after it is allocated.
    /// </summary>
    internal unsafe static StatusCode AssignSanitizedNames(Domain* domain)
    {
        // The current capacity of the scratch buffer, starting at 64 bytes.
        uint num = 64U;
        sbyte* lhs = (sbyte*)Module1.Allocate(64U);
        if (lhs == null)
        {
            return Module1.GetStatus();
        }
        GraphNode* ptr = *(GraphNode**)((IntPtr)domain + 564);
        if (ptr != null)
        {
            do
            {
                sbyte* name = *(sbyte**)((IntPtr)ptr + 16);
                if (name != null)
                {
                    uint num3 = Module1.strlen(name);
                    // The capacity doubles until it exceeds the name length, leaving room for the
                    // terminator. For example, a 100-byte name with capacity 64 grows the buffer
                    // to 128.
                    if (num3 >= num)
                    {
                        uint num4 = num;
                        do
                        {
                            num4 <<= 1;
                        }
                        while (num3 >= num4);
                        sbyte* lhs2 = (sbyte*)Module1.Reallocate(lhs, num4);
                        if (lhs2 == null)
                        {
                            Module1.free(lhs);
                            return Module1.GetStatus();
                        }
                        lhs = lhs2;
                        num = num4;
                    }
                    Module1.strcpy(lhs, name);
                    // Byte 95 is the ASCII underscore. A first character that is not a letter
                    // becomes an underscore, so "2x-y" becomes "_x_y".
                    if (Module1.isalpha((byte)(*lhs)) == 0)
                    {
                        *lhs = 95;
                    }
                    // An empty name becomes "_": its terminator was replaced by the underscore
                    // just above, so a new terminator goes at index 1 and the length becomes 1.
                    if (num3 == 0U)
                    {
                        lhs[1] = 0;
                        num3 = 1U;
                    }
                    sbyte* ptr2 = lhs + 1;
                    while (*ptr2 != 0)
                    {
                        if (Module1.isalnum((byte)(*ptr2)) == 0)
                        {
                            *ptr2 = 95;
                        }
                        ptr2 += 1;
                    }
                    // Each DuplicateName answer lengthens the name by one underscore and tries
                    // again. For example, "_x_y" becomes "_x_y_" and then "_x_y__".
                    while (Module1.SetNodeName(ptr, lhs) == StatusCode.DuplicateName)
                    {
                        num3 += 1U;
                        // The buffer grows before writing, so the new terminator at index num3
                        // stays inside the capacity.
                        if (num3 >= num)
                        {
                            uint num4 = num;
                            do
                            {
                                num4 <<= 1;
                            }
                            while (num3 >= num4);
                            sbyte* lhs3 = (sbyte*)Module1.Reallocate(lhs, num4);
                            if (lhs3 == null)
                            {
                                Module1.free(lhs);
                                return Module1.GetStatus();
                            }
                            lhs = lhs3;
                            num = num4;
                        }
                        lhs[num3 - 1U] = 95;
                        lhs[num3] = 0;
                    }
                    // A failure other than DuplicateName from SetNodeName ends the whole pass and
                    // leaves the remaining nodes unchanged.
                    if (Module1.GetStatus() != StatusCode.NoError)
                    {
                        Module1.free(lhs);
                        return Module1.GetStatus();
                    }
                }
                ptr = *(GraphNode**)((IntPtr)ptr + 312);
            }
            while (ptr != null);
        }
        Module1.free(lhs);
        return StatusCode.NoError;
    }

    internal static void ResetMinBoundE()
    {
        Module1.minBoundE = double.PositiveInfinity;
    }

    internal static void SaveMinBoundE()
    {
        Module1.savedMinBoundE = Module1.minBoundE;
    }

    /// <summary>
    /// Splits the rectangle [x1,x2]×[y1,y2] by the line x+y=K. A1 receives the area fraction where
    /// x+y&lt;K, and A2 receives the fraction where x+y≥K. For example, x and y in [0,2] with K=1
    /// give a corner triangle of area 0.5 out of 4, so A1=0.125 and A2=0.875.
    /// </summary>
    internal unsafe static void ComputeBoundWeights(double x1, double y1, double x2, double y2, double K, double* A1, double* A2)
    {
        // An unbounded lower end is replaced with a finite value below the upper end by 10% of its
        // magnitude plus 2.22e-16. For example, x2=10 gives x1=9-2.22e-16.
        if (x1 <= -1.7976931348623157E+308)
        {
            x1 = x2 - Math.Abs(x2) * 0.1 - 2.220446049250313E-16;
        }
        if (y1 <= -1.7976931348623157E+308)
        {
            y1 = y2 - Math.Abs(y2) * 0.1 - 2.220446049250313E-16;
        }
        // When even the lowest corner reaches K, the whole rectangle lies on the A2 side. The
        // upper ends are made finite only after this test, because it needs only x1 and y1.
        double num = x1 + y1 - K;
        if (num >= 0.0)
        {
            *A1 = 0.0;
            *A2 = 1.0;
        }
        else
        {
            if (x2 >= 1.7976931348623157E+308)
            {
                x2 = Math.Abs(x1) * 0.1 + x1 + 2.220446049250313E-16;
            }
            if (y2 >= 1.7976931348623157E+308)
            {
                y2 = Math.Abs(y1) * 0.1 + y1 + 2.220446049250313E-16;
            }
            // When even the highest corner stays at or below K, the whole rectangle lies on the A1
            // side.
            double num2 = x2 + y2 - K;
            if (num2 <= 0.0)
            {
                *A1 = 1.0;
                *A2 = 0.0;
            }
            else
            {
                // num3 and num4 measure the two remaining corners against the line and decide
                // which edges it crosses.
                double num3 = x1 + y2 - K;
                double num4 = y1 + x2 - K;
                double num5 = x2 - x1;
                double num6 = y2 - y1;
                if (num3 >= 0.0)
                {
                    if (num4 >= 0.0)
                    {
                        // With both off-diagonal corners at or above K, the A1 region is a
                        // triangle at (x1,y1) with legs of length -num, so its area is num²/2
                        // divided by the rectangle area.
                        double num7 = num * 0.5 * num / (num6 * num5);
                        *A1 = num7;
                        *A2 = 1.0 - num7;
                        return;
                    }
                    // Here the line crosses the left and right edges. A1 is the mean height below
                    // the line over y2-y1, which is K-y1-(x1+x2)/2 divided by y2-y1, and A2 is its
                    // complement.
                    double num8 = num5 * 0.5;
                    *A1 = (num8 - num4) / num6;
                    *A2 = (num8 + num3) / num6;
                    return;
                }
                else
                {
                    // With both off-diagonal corners at or below K, the A2 region is a triangle at
                    // (x2,y2) with area num2²/2.
                    if (num4 <= 0.0)
                    {
                        double num9 = num2 * 0.5 * num2 / (num6 * num5);
                        *A2 = num9;
                        *A1 = 1.0 - num9;
                        return;
                    }
                    // Here the line crosses the bottom and top edges, so the roles of the two axes
                    // swap from the earlier crossing case.
                    double num10 = num6 * 0.5;
                    *A1 = (num10 - num3) / num5;
                    *A2 = (num10 + num4) / num5;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Returns 1 for a node with kind 0 and tag 33 whose double array at 292 holds count+1 strictly
    /// increasing values, starting at or below 0 and ending at or above 0. For example, with count
    /// 2, [-1,0,1] qualifies but [0.5,1,2] does not.
    /// </summary>
    internal unsafe static int IsSortedAscending(GraphNode* node)
    {
        if (node != null && *(int*)((IntPtr)node + 8) == 0 && *(int*)((IntPtr)node + 288) == 33)
        {
            double* ptr = *(double**)((IntPtr)node + 292);
            uint num = *(uint*)((IntPtr)node + 248);
            // The array is read up to index count, one past the state count, so it has count+1
            // entries. At least two states are required.
            if (ptr != null && num >= 2U && !(*ptr > 0.0) && !(ptr[num] < 0.0))
            {
                uint num2 = 0U;
                while (num2 < num)
                {
                    // Equal neighbours fail the test, so the order must be strictly increasing.
                    if (ptr[num2] >= ptr[num2 + 1U])
                    {
                        return 0;
                    }
                    num2 += 1U;
                }
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns 1 for a node with kind 0, tag 32 and a non-null double array at 292 whose entry i
    /// equals i for every i below the count at 248. A count of zero passes with any non-null array.
    /// </summary>
    internal unsafe static int IsIdentityPermutation(GraphNode* node)
    {
        if (node != null && *(int*)((IntPtr)node + 8) == 0 && *(int*)((IntPtr)node + 288) == 32)
        {
            double* ptr = *(double**)((IntPtr)node + 292);
            uint num = *(uint*)((IntPtr)node + 248);
            if (ptr == null)
            {
                return 0;
            }
            uint num2 = 0U;
            while (num2 < num)
            {
                if (ptr[num2] != (double)num2)
                {
                    return 0;
                }
                num2 += 1U;
            }
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Adds probability times source into result element by element over n doubles. Nothing is
    /// added when probability is not positive or n is zero.
    /// </summary>
    internal unsafe static void AddScaledVector(double* result, double* source, double probability, uint n)
    {
        if (probability > 0.0 && 0U < n)
        {
            double* ptr = result;
            double* src = source;
            uint num = n;
            do
            {
                *ptr = *src * probability + *ptr;
                ptr += 1;
                src += 1;
                num -= 1U;
            }
            while (num > 0U);
        }
    }

    /// <summary>
    /// Scans from start+1 for the first element greater than value and returns the index before it,
    /// or n-1 when none is found. For example, v=[0,1,2,3] with value 1.5 and start 0 gives 1.
    /// </summary>
    internal unsafe static uint FindLowerIndex(double value, double* v, uint n, uint start)
    {
        uint num = start + 1U;
        while (num < n)
        {
            if (value < v[num])
            {
                return num - 1U;
            }
            num += 1U;
        }
        return n - 1U;
    }

    /// <summary>
    /// Like FindLowerIndex, but the test uses &lt;=, so a value equal to an element lands in the
    /// interval before it. For example, v=[0,1,2,3] with value 2 gives 1 here, while FindLowerIndex
    /// gives 2.
    /// </summary>
    internal unsafe static uint FindUpperIndex(double value, double* v, uint n, uint start)
    {
        uint num = start + 1U;
        while (num < n)
        {
            if (value <= v[num])
            {
                return num - 1U;
            }
            num += 1U;
        }
        return n - 1U;
    }

    internal static void ResetMinBoundF()
    {
        Module1.minBoundF = double.PositiveInfinity;
    }

    internal static void SaveMinBoundF()
    {
        Module1.savedMinBoundF = Module1.minBoundF;
    }

    /// <summary>
    /// Narrows k doubles from q into the float array p, in order. Each value is rounded to float
    /// precision, and values beyond the float range become infinities.
    /// </summary>
    internal unsafe static void ConvertDoubleToFloat(float* p, double* q, uint k)
    {
        if (k > 0U)
        {
            do
            {
                *p = (float)(*q);
                k -= 1U;
                p += 1U;
                q += 1U;
            }
            while (k > 0U);
        }
    }

    internal static void ResetMinBoundG()
    {
        Module1.minBoundG = double.PositiveInfinity;
    }

    internal static void SaveMinBoundG()
    {
        Module1.savedMinBoundG = Module1.minBoundG;
    }

    /// <summary>
    /// Returns 0 for a null buffer whatever the incoming crc is. Otherwise the incoming crc, buffer
    /// and length go to Crc32Core.
    /// </summary>
    internal unsafe static uint ComputeCrc32(uint crc, byte* buf, uint len)
    {
        if (buf == null)
        {
            return 0U;
        }
        return Module1.Crc32Core(crc, buf, len);
    }

    internal static void ResetMinBoundH()
    {
        Module1.minBoundH = double.PositiveInfinity;
    }

    internal static void SaveMinBoundH()
    {
        Module1.savedMinBoundH = Module1.minBoundH;
    }

    /// <summary>
    /// Creates a context by calling NewContext with argument 0.
    /// </summary>
    internal unsafe static Context* CreateRootNode()
    {
        return Module1.NewContext(0);
    }

    internal static void ResetMinBoundI()
    {
        Module1.minBoundI = double.PositiveInfinity;
    }

    internal static void SaveMinBoundI()
    {
        Module1.savedMinBoundI = Module1.minBoundI;
    }

    /// <summary>
    /// Creates a domain of the context kind stored at offset 12, attaches it to the context and
    /// returns it as a Category2 pointer, or null on failure.
    /// </summary>
    internal unsafe static Category2* AcquireDomain(Context* cc)
    {
        StatusCode status;
        if (cc == null)
        {
            status = StatusCode.InvalidUsage;
        }
        else
        {
            status = StatusCode.NoError;
        }
        if (Module1.SetStatus(status) != 0)
        {
            return null;
        }
        Domain* ptr = Module1.NewDomain(*(ContextKind*)((IntPtr)cc + 12));
        if (ptr == null)
        {
            return null;
        }
        if (Module1.AttachDomain(cc, ptr) != StatusCode.NoError)
        {
            // The attach status is saved before DeleteDomain and set again afterwards. The caller
            // therefore sees the AttachDomain failure even if deletion changes the status.
            StatusCode flag = Module1.GetStatus();
            Module1.DeleteDomain(ptr);
            Module1.SetStatus(flag);
            return null;
        }
        return (Category2*)ptr;
    }

    internal static void ResetMinBoundJ()
    {
        Module1.minBoundJ = double.PositiveInfinity;
    }

    internal static void SaveMinBoundJ()
    {
        Module1.savedMinBoundJ = Module1.minBoundJ;
    }

    /// <summary>
    /// Allocates a 52-byte block, zeroes its fields, and records home at offset 4. When link is
    /// nonzero, the block is pushed onto the front of home's list at offset 28 and numbered.
    /// </summary>
    internal unsafe static ControlBlock* CreateLinkedEntry(Domain* home, int link)
    {
        // Only the int at 48 is left unset here; it is written only when the block is linked.
        ControlBlock* ptr = (ControlBlock*)Module1.Allocate(52U);
        if (ptr == null)
        {
            return null;
        }
        *(int*)ptr = 0;
        *(Domain**)((IntPtr)ptr + 4) = home;
        *(int*)((IntPtr)ptr + 12) = 0;
        *(int*)((IntPtr)ptr + 8) = 0;
        *(int*)((IntPtr)ptr + 20) = 0;
        *(int*)((IntPtr)ptr + 16) = 0;
        *(int*)((IntPtr)ptr + 24) = 0;
        *(int*)((IntPtr)ptr + 36) = 0;
        *(int*)((IntPtr)ptr + 32) = 0;
        *(int*)((IntPtr)ptr + 28) = 0;
        *(int*)((IntPtr)ptr + 40) = 0;
        *(int*)((IntPtr)ptr + 44) = 0;
        // Linking increments home's counter at offset 12 and stores the new value as the block's
        // id. For example, a counter of 4 gives the block id 5. Unlinked blocks keep id 0.
        if (link != 0)
        {
            *(ControlBlock**)((IntPtr)ptr + 48) = *(ControlBlock**)((IntPtr)home + 28);
            *(ControlBlock**)((IntPtr)home + 28) = ptr;
            *(int*)((IntPtr)home + 12) = *(int*)((IntPtr)home + 12) + 1;
            uint num = *(uint*)((IntPtr)home + 12);
            *(int*)ptr = (int)num;
        }
        return ptr;
    }

    /// <summary>
    /// Builds a control block for a pair of table sides, storing all four table pointers. The first
    /// non-null table of each pair is used for the home domain and for initialization.
    /// </summary>
    internal unsafe static ControlBlock* CreateEdgeEntry(NodeTable* A1, NodeTable* A2, NodeTable* B1, NodeTable* B2, int link)
    {
        NodeTable* ptr;
        if (A1 != null)
        {
            ptr = A1;
        }
        else
        {
            ptr = A2;
        }
        NodeTable* ptr2;
        if (B1 != null)
        {
            ptr2 = B1;
        }
        else
        {
            ptr2 = B2;
        }
        // The home domain comes from offset 4 of the chosen A table, so A1 and A2 cannot both be
        // null.
        ControlBlock* ptr3 = Module1.CreateLinkedEntry(*(Domain**)((IntPtr)ptr + 4), link);
        if (ptr3 == null)
        {
            return null;
        }
        *(NodeTable**)((IntPtr)ptr3 + 8) = A1;
        *(NodeTable**)((IntPtr)ptr3 + 12) = A2;
        *(NodeTable**)((IntPtr)ptr3 + 16) = B1;
        *(NodeTable**)((IntPtr)ptr3 + 20) = B2;
        // On a failed initialization, the block is released with FreeControlBlock and null is
        // returned.
        if (Module1.InitControlBlock(ptr3, ptr, ptr2) != StatusCode.NoError)
        {
            Module1.FreeControlBlock(ptr3);
            return null;
        }
        return ptr3;
    }

    /// <summary>
    /// Allocates twice table A's count of 12-byte records and fills only the second half, starting
    /// at record count. The first half is left for other code.
    /// </summary>
    internal unsafe static ControlData* BuildBlockTable(NodeTable* A, GraphNode** B_nodes)
    {
        uint num = (uint)(*(int*)((IntPtr)A + 24) << 1);
        int num2;
        // 357913941 is the largest count whose 12-byte total fits a uint. Past it the size becomes
        // -1, which is uint.MaxValue once cast, instead of a wrapped small value.
        if (num > 357913941U)
        {
            num2 = -1;
        }
        else
        {
            num2 = (int)num * 12;
        }
        ControlData* ptr = (ControlData*)Module1.Allocate((uint)num2);
        if (ptr == null)
        {
            return null;
        }
        Module1.FillBlockTable((ControlData*)((IntPtr)ptr + *(int*)((IntPtr)A + 24) * 12), A, B_nodes);
        return ptr;
    }

    /// <summary>
    /// Allocates one 12-byte record per table entry and fills them from the node array read at the
    /// model's first field, using the node count returned by CountNodes.
    /// </summary>
    internal unsafe static ControlData* BuildModelTable(NodeTable* table, Model* model)
    {
        uint num = *(uint*)((IntPtr)table + 24);
        int num2;
        if (num > 357913941U)
        {
            num2 = -1;
        }
        else
        {
            num2 = (int)num * 12;
        }
        ControlData* ptr = (ControlData*)Module1.Allocate((uint)num2);
        if (ptr == null)
        {
            return null;
        }
        GraphNode** ptr2 = *(GraphNode***)model;
        Module1.FillModelTable(ptr, table, ptr2, Module1.CountNodes(ptr2));
        return ptr;
    }
}
