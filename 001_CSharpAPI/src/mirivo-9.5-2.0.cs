/*
 * Tears down or resets blocks of unmanaged memory reached through fixed byte offsets, where each
 * linked list's next pointer sits at a known offset and every freed buffer's slot is zeroed
 * afterwards. The largest routine walks a domain's node, clique, junction, table, variable and
 * sub-domain lists, releasing what each owns and renumbering the tables it keeps. Status-returning
 * members hand each failure code to hhh5845 and use its answer; the accessors return -1 or null on
 * a null domain. A second group splits sorted (label, value) samples into intervals by recursive
 * entropy-based cuts. Small paired methods each set a static field to positive infinity, and their
 * partners copy that field into another.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Resets a domain in place. It frees per-node buffers, destroys all cliques and junction
    /// structures, prunes and renumbers tables, and clears case and list storage. resetAll decides
    /// only whether each node's field at offset 108 is cleared as well.
    /// </summary>
    internal static unsafe void hhh11710(hhh17010* domain, int resetAll)
    {
        byte* domainData = (byte*)domain;
        void* buffer;

        // Node list head at offset 564; each node links to the next through offset 336.
        hhh8851* node = *(hhh8851**)(domainData + 564);
        while (node != null)
        {
            byte* fields = (byte*)node;

            // Each freed buffer has its slot zeroed so that a later reset or free sees null and
            // skips it.
            if ((buffer = *(void**)(fields + 60)) != null)
            {
                free(buffer);
                *(int*)(fields + 60) = 0;
            }
            if ((buffer = *(void**)(fields + 64)) != null)
            {
                free(buffer);
                *(int*)(fields + 64) = 0;
            }
            *(int*)(fields + 68) = 0;
            *(int*)(fields + 72) = 0;
            *(double*)(fields + 80) = 1.0;
            *(int*)(fields + 88) = -1;
            *(int*)(fields + 92) = 0;
            *(int*)(fields + 96) = 0;
            *(int*)(fields + 100) = 0;
            *(int*)(fields + 104) = 0;
            // Field 108 survives a partial reset (resetAll == 0).
            if (resetAll != 0)
            {
                *(int*)(fields + 108) = 0;
            }
            if ((buffer = *(void**)(fields + 112)) != null)
            {
                free(buffer);
                *(int*)(fields + 112) = 0;
            }
            *(int*)(fields + 124) = 0;
            *(int*)(fields + 120) = 0;
            *(int*)(fields + 128) = 0;
            if ((buffer = *(void**)(fields + 132)) != null)
            {
                free(buffer);
                *(int*)(fields + 132) = 0;
            }
            // Nodes whose kind at offset 8 is non-negative, plus any node whose field at offset 4
            // equals 9, are passed to hhh14899 with 0.
            if (*(int*)(fields + 8) >= 0 || *(int*)(fields + 4) == 9)
            {
                hhh14899(node, 0);
            }
            *(int*)(fields + 216) = 0;
            // The extra buffers at offsets 324 and 328 are released only for nodes with a negative
            // kind.
            if (*(int*)(fields + 8) < 0)
            {
                if ((buffer = *(void**)(fields + 324)) != null)
                {
                    free(buffer);
                    *(int*)(fields + 324) = 0;
                }
                if ((buffer = *(void**)(fields + 328)) != null)
                {
                    free(buffer);
                    *(int*)(fields + 328) = 0;
                }
            }
            *(int*)(fields + 228) = 0;
            *(int*)(fields + 232) = 0;
            *(int*)(fields + 236) = 0;
            // Kinds 0 and 1 share the buffer at offset 304 but clear different scalar fields.
            // Other kinds skip this step.
            switch (*(int*)(fields + 8))
            {

            case 0:
                *(int*)(fields + 264) = 0;
                *(int*)(fields + 268) = 0;
                *(int*)(fields + 280) = -1;
                *(int*)(fields + 284) = 0;
                if ((buffer = *(void**)(fields + 304)) != null)
                {
                    free(buffer);
                    *(int*)(fields + 304) = 0;
                }
                break;

            case 1:
                *(int*)(fields + 260) = 0;
                if ((buffer = *(void**)(fields + 304)) != null)
                {
                    free(buffer);
                    *(int*)(fields + 304) = 0;
                }
                break;
            }
            node = *(hhh8851**)(fields + 336);
        }

        // Clique list at offset 16, linked through offset 64. The next pointer is read before the
        // clique is freed, because its memory is gone afterwards.
        hhh14368* clique = *(hhh14368**)(domainData + 16);
        while (clique != null)
        {
            byte* cliqueData = (byte*)clique;
            hhh14368* nextClique = *(hhh14368**)(cliqueData + 64);
            neighbor_structure* neighbor;
            int handle;

            free(*(void**)(cliqueData + 28));
            neighbor = *(neighbor_structure**)(cliqueData + 12);
            // Neighbor entries form a singly linked list through offset 8. Each link is saved
            // before its entry is freed.
            while (neighbor != null)
            {
                neighbor_structure* current = neighbor;
                neighbor = *(neighbor_structure**)((byte*)neighbor + 8);
                free(current);
            }
            // A handle of -1 means none is held. Otherwise it is released through
            // hhh10935.hhh13318.hhh7555 and marked -1.
            if ((handle = *(int*)(cliqueData + 60)) != -1)
            {
                hhh10935.hhh13318.hhh7555(handle);
                *(int*)(cliqueData + 60) = -1;
            }
            free(clique);
            clique = nextClique;
        }
        *(int*)(domainData + 16) = 0;
        *(int*)domainData = 0;

        // Junction structures at offset 20, linked through offset 8. Four owned buffers and an
        // optional handle are released before the structure itself.
        hhh9369* jt = *(hhh9369**)(domainData + 20);
        while (jt != null)
        {
            byte* jtData = (byte*)jt;
            hhh9369* nextJt = *(hhh9369**)(jtData + 8);
            int handle;

            free(*(void**)(jtData + 24));
            free(*(void**)(jtData + 28));
            free(*(void**)(jtData + 96));
            free(*(void**)(jtData + 120));
            if ((handle = *(int*)(jtData + 156)) != -1)
            {
                hhh10935.hhh13318.hhh7555(handle);
                *(int*)(jtData + 156) = -1;
            }
            free(jt);
            jt = nextJt;
        }
        *(int*)(domainData + 20) = 0;
        *(int*)(domainData + 4) = 0;

        // hhh10712 is called on the current head at offset 28 until that slot reads zero. The loop
        // ends only because each call changes the head.
        while (*(int*)(domainData + 28) != 0)
        {
            hhh10712(*(hhh16573**)(domainData + 28));
        }

        // Tables whose field at offset 16 is zero are kept and relinked in their original order.
        // The rest have their first field zeroed and are handed to hhh14751. last tracks the tail
        // of the kept chain.
        uint tableCount = 0;
        hhh12146* last = null;
        hhh12146* table = *(hhh12146**)(domainData + 24);
        while (table != null)
        {
            hhh12146* nextTable = *(hhh12146**)((byte*)table + 64);
            if (*(int*)((byte*)table + 16) == 0)
            {
                ++tableCount;
                if (last == null)
                {
                    *(hhh12146**)(domainData + 24) = table;
                }
                else
                {
                    *(hhh12146**)((byte*)last + 64) = table;
                }
                last = table;
            }
            else
            {
                *(int*)table = 0;
                hhh14751(table);
            }
            table = nextTable;
        }
        // The kept chain is terminated. If nothing was kept, the list head is cleared.
        if (last != null)
        {
            *(int*)((byte*)last + 64) = 0;
        }
        else
        {
            *(int*)(domainData + 24) = 0;
        }
        *(int*)(domainData + 8) = (int)tableCount;
        // Kept tables are numbered downward from the count. With three kept, the first gets 3, the
        // second 2 and the last 1.
        for (table = *(hhh12146**)(domainData + 24); table != null; table = *(hhh12146**)((byte*)table + 64))
        {
            *(int*)table = (int)tableCount;
            --tableCount;
        }

        *(int*)(domainData + 644) = 0;
        // The array at 648 holds as many 16-byte entries as the count at 652 says. hhh7256 frees
        // each entry's pointer and then the array.
        hhh7256(*(hhh15134**)(domainData + 648), *(uint*)(domainData + 652));
        *(int*)(domainData + 648) = 0;
        *(int*)(domainData + 652) = 0;
        *(int*)(domainData + 656) = 0;

        hhh7679* variable;
        // The variable list at 608 is walked twice. The first pass clears field 12 and frees the
        // buffer at 16, and the second pass clears field 20.
        for (variable = *(hhh7679**)(domainData + 608); variable != null; variable = *(hhh7679**)((byte*)variable + 24))
        {
            *(int*)((byte*)variable + 12) = 0;
            if ((buffer = *(void**)((byte*)variable + 16)) != null)
            {
                free(buffer);
                *(int*)((byte*)variable + 16) = 0;
            }
        }
        for (variable = *(hhh7679**)(domainData + 608); variable != null; variable = *(hhh7679**)((byte*)variable + 24))
        {
            *(int*)((byte*)variable + 20) = 0;
        }

        if ((buffer = *(void**)(domainData + 704)) != null)
        {
            free(buffer);
            *(int*)(domainData + 704) = 0;
        }
        if ((buffer = *(void**)(domainData + 708)) != null)
        {
            free(buffer);
            *(int*)(domainData + 708) = 0;
        }
        if ((buffer = *(void**)(domainData + 712)) != null)
        {
            free(buffer);
            *(int*)(domainData + 712) = 0;
        }
        if ((buffer = *(void**)(domainData + 716)) != null)
        {
            free(buffer);
            *(int*)(domainData + 716) = 0;
        }
        *(int*)(domainData + 720) = 0;
        if ((buffer = *(void**)(domainData + 724)) != null)
        {
            free(buffer);
            *(int*)(domainData + 724) = 0;
        }
        *(int*)(domainData + 816) = 0;

        // The array at 1652 holds listCount pointers, and each one is freed before the array. The
        // freeing of the array and the buffer at 1664 sits inside the count > 0 branch.
        uint listCount = *(uint*)(domainData + 1656);
        if (listCount > 0u)
        {
            void** list = *(void***)(domainData + 1652);
            uint remaining = listCount;
            do
            {
                free(*list);
                --remaining;
                ++list;
            }
            while (remaining > 0u);
            *(int*)(domainData + 1656) = 0;
            if ((buffer = *(void**)(domainData + 1652)) != null)
            {
                free(buffer);
                *(int*)(domainData + 1652) = 0;
            }
            if ((buffer = *(void**)(domainData + 1664)) != null)
            {
                free(buffer);
                *(int*)(domainData + 1664) = 0;
            }
        }
        *(int*)(domainData + 1660) = 0;
        if ((buffer = *(void**)(domainData + 1672)) != null)
        {
            free(buffer);
            *(int*)(domainData + 1672) = 0;
        }
        if ((buffer = *(void**)(domainData + 1676)) != null)
        {
            free(buffer);
            *(int*)(domainData + 1676) = 0;
        }
        *(int*)(domainData + 1684) = 0;
        *(int*)(domainData + 1680) = 0;

        // Sub-domains form a null-terminated pointer array. Each is passed to hhh8630 before the
        // array is freed.
        hhh17010** subdomains = *(hhh17010***)(domainData + 1732);
        if (subdomains != null)
        {
            hhh17010** cursor = subdomains;
            while (*cursor != null)
            {
                hhh8630(*cursor);
                ++cursor;
            }
            if ((buffer = *(void**)(domainData + 1732)) != null)
            {
                free(buffer);
                *(int*)(domainData + 1732) = 0;
            }
        }
        *(int*)(domainData + 1736) = 0;
        *(double*)(domainData + 1744) = 1.0;
        *(double*)(domainData + 1752) = 0.0;
        *(int*)(domainData + 1760) = 0;
    }
    /// <summary>
    /// Sets arf to positive infinity. cyw copies it afterwards, so cyv must run first for arh to
    /// receive infinity.
    /// </summary>
    internal static void cyv()
    {
        arf = Double.PositiveInfinity;
    }
    internal static void cyw()
    {
        arh = arf;
    }
    /// <summary>
    /// A null expr makes status 1. The method returns 1 whenever hhh5845 answers nonzero for that
    /// status. Otherwise hhh10036 runs and 0 is returned.
    /// </summary>
    internal static unsafe hhh14831 hhh16049(hhh13404* expr)
    {
        hhh14831 status = (hhh14831)(expr == null ? 1 : 0);
        if (hhh5845(status) != 0)
        {
            return (hhh14831)1;
        }
        hhh10036(expr);
        return (hhh14831)0;
    }
    /// <summary>
    /// Applies hhh10036 to each entry of a null-terminated expression array, then frees the array
    /// itself. An empty array (first slot null) is still freed.
    /// </summary>
    internal static unsafe void hhh11766(hhh13404** list)
    {
        hhh13404** next_expr;
        hhh13404* expr;

        next_expr = list;
        expr = *list;
        if (expr != null)
        {
            do
            {
                hhh10036(expr);
                ++next_expr;
                expr = *next_expr;
            }
            while (expr != null);
        }
        free(list);
    }
    internal static void cyx()
    {
        arj = Double.PositiveInfinity;
    }
    internal static void cyy()
    {
        arl = arj;
    }
    /// <summary>
    /// Calls hhh6910 on each of the count entries (count at offset 8) of the expression array at
    /// offset 4, then frees the array and zeroes its slot. It does nothing if the model or the
    /// array is null.
    /// </summary>
    internal static unsafe void hhh13699(hhh15505* model)
    {
        if (model == null)
        {
            return;
        }
        hhh13404** expr;
        if ((expr = *(hhh13404***)((byte*)model + 4)) == null)
        {
            return;
        }
        uint count;
        count = *(uint*)((byte*)model + 8);

        if (count > 0u)
        {
            do
            {
                hhh6910(*expr);
                --count;
                ++expr;
            }
            while (count > 0u);
        }
        void* exprs = *(void**)((byte*)model + 4);
        if (exprs != null)
        {
            free(exprs);
            *(int*)((byte*)model + 4) = 0;
        }
    }
    internal static unsafe hhh14831 hhh14303(hhh15505* model)
    {
        hhh14831 status = (hhh14831)(model == null ? 1 : 0);
        if (hhh5845(status) != 0)
        {
            return (hhh14831)1;
        }
        hhh10091(model);
        return (hhh14831)0;
    }
    /// <summary>
    /// Recursively reports 1 if the expression tree refers to node. The tag at offset 0 picks the
    /// case by its distance from 114.
    /// </summary>
    internal static unsafe int cyz(hhh13404* expr, hhh8851* node)
    {
        if (expr == null)
        {
            return 0;
        }
        switch (*(int*)expr - 114)
        {
            // Tags 114, 115 and 117 are leaves that never match.
            case 0:
            case 1:
            case 3:
            {
                return 0;
            }
            // Tag 116 is a leaf whose node pointer at offset 16 is compared directly with node.
            case 2:
            {
                return *(hhh8851**)((byte*)expr + 16) == node ? 1 : 0;
            }
            // Every other tag keeps a null-terminated child array at offset 16. The search stops
            // at the first child that matches.
            default:
            {
                hhh13404** children = *(hhh13404***)((byte*)expr + 16);
                hhh13404* child = *children;
                while (child != null)
                {
                    if (cyz(child, node) != 0)
                    {
                        return 1;
                    }
                    ++children;
                    child = *children;
                }
                return 0;
            }
        }
    }
    internal static void cza()
    {
        arn = Double.PositiveInfinity;
    }
    internal static void czb()
    {
        arp = arn;
    }
    /// <summary>
    /// Proceeds to hhh12283 only for a non-null node whose fields at offsets 192 and 56 are both
    /// zero. Anything else is handed to hhh5845 as status 1.
    /// </summary>
    internal static unsafe hhh14831 hhh15125(hhh8851* node)
    {
        hhh14831 status;
        status = (node != null && *(int*)((byte*)node + 192) == 0 && *(int*)((byte*)node + 56) == 0) ? (hhh14831)0 : (hhh14831)1;
        if (hhh5845(status) != 0)
        {
            return (hhh14831)1;
        }
        return hhh12283(node);
    }
    internal static void czc()
    {
        arr = Double.PositiveInfinity;
    }
    internal static void czd()
    {
        art = arr;
    }
    /// <summary>
    /// Each entry is 16 bytes with an owned pointer first. A size of 0 frees only the array, and a
    /// null array is left alone.
    /// </summary>
    internal static unsafe void hhh7256(hhh15134* data, uint size)
    {
        if (data == null)
        {
            return;
        }
        if (0u < size)
        {
            byte* entry = (byte*)data;
            uint count;
            count = size;

            do
            {
                free(*(void**)entry);
                entry = entry + 16;
                --count;
            }
            while (count > 0u);
        }
        free(data);
    }
    internal static void cze()
    {
        arv = Double.PositiveInfinity;
    }
    internal static void czf()
    {
        arx = arv;
    }
    /// <summary>
    /// Entries at offset 752 are 40 bytes long, with the owned pointer 20 bytes into each. The
    /// count comes from offset 756.
    /// </summary>
    internal static unsafe void hhh17767(hhh17010* domain)
    {
        byte* domainData = (byte*)domain;
        byte* entries;
        if ((entries = *(byte**)(domainData + 752)) != null)
        {
            uint count = *(uint*)(domainData + 756);
            if (count > 0u)
            {
                byte* entry = entries + 20;
                do
                {
                    free(*(void**)entry);
                    --count;
                    entry = entry + 40;
                }
                while (count > 0u);
            }
            void* buffer = *(void**)(domainData + 752);
            if (buffer != null)
            {
                free(buffer);
                *(int*)(domainData + 752) = 0;
            }
        }
    }
    internal static void czg()
    {
        arz = Double.PositiveInfinity;
    }
    internal static void czh()
    {
        asb = arz;
    }
    /// <summary>
    /// Counts the classes that occur. For counts {3, 0, 2} it returns 2.
    /// </summary>
    internal static unsafe uint czi(uint* counts, uint classCount)
    {
        uint index;
        uint used = 0;
        for (index = 0; index < classCount; ++index)
        {
            if (counts[index] > 0u)
            {
                ++used;
            }
        }
        return used;
    }
    /// <summary>
    /// Sums share·ln(share) over the non-empty classes and returns the negated sum scaled by (used
    /// + total). For counts {2, 2} and total 4, the sum is ln 0.5 ≈ -0.693, used is 2, and the
    /// result is 6 × 0.693 ≈ 4.16. With all counts zero it returns zero.
    /// </summary>
    internal static unsafe double czj(uint* counts, uint total, uint classCount)
    {
        double entropy;
        uint used;
        uint index;

        entropy = 0.0;
        used = 0;
        index = 0;
        if (0u < classCount)
        {
            do
            {
                uint count = counts[index];
                if (count > 0u)
                {
                    double share = (double)count / (double)total;
                    entropy = Math.Log(share) * share + entropy;
                    ++used;
                }
                ++index;
            }
            while (index < classCount);
        }
        return -((used + total) * entropy);
    }
    /// <summary>
    /// Samples are 16-byte records: an int label at 0 and a double value at 8. Starting at cv, it
    /// skips whole runs of equal value and returns the first record after a run where that record's
    /// label or the run's last label differs from cv's label. It returns null at end. For
    /// (A,1)(A,1)(A,2)(B,3) from the first record, it returns the (B,3) record.
    /// </summary>
    internal static unsafe hhh10225* czk(hhh10225* cv, hhh10225* end)
    {
        int label = *(int*)cv;
        byte* record = (byte*)cv;
        byte* limit = (byte*)end;

        while (true)
        {
            double value = *(double*)(record + 8);
            record += 16;
            if (record < limit)
            {
                while (*(double*)(record + 8) == value)
                {
                    record += 16;
                    if (record >= limit)
                    {
                        break;
                    }
                }
            }
            // Records advance in 16-byte steps, so reaching the limit means no boundary was found.
            if (record == limit)
            {
                return null;
            }
            if (*(int*)(record - 16) != label || *(int*)record != label)
            {
                return (hhh10225*)record;
            }
        }
    }
    /// <summary>
    /// Recursively chooses cut points for the sorted samples in [samples, end) and writes them in
    /// ascending order into cut_points, followed by a null. It returns the address of that null, so
    /// callers take (returned - start) as the cut count. work must hold 2 × classCount counters.
    /// </summary>
    internal static unsafe hhh10225** czl(hhh10225** cut_points, hhh10225* samples, hhh10225* end, uint classCount, uint* work)
    {
        int sampleCount = (int)((byte*)end - (byte*)samples >> 4);
        if (sampleCount >= 2)
        {
            hhh10225* best = null;
            // work[0..classCount) counts the left side and counts = work + classCount counts the
            // right side. All samples start on the right.
            uint* counts = work + classCount;
            uint leftTotal = 0;
            uint rightTotal = (uint)sampleCount;
            uint index;
            byte* record;

            for (index = 0; index < classCount; ++index)
            {
                counts[index] = 0;
                work[index] = 0;
            }
            record = (byte*)samples;
            for (index = rightTotal; index > 0u; --index)
            {
                ++counts[*(int*)record];
                record += 16;
            }
            // The acceptance bound subtracts ln(3^k - 2), where k is the number of classes
            // present, from the whole set's score. It also subtracts ln(n - 1). A cut is taken
            // only if the summed left and right scores fall below this.
            double threshold = czj(counts, rightTotal, classCount) - Math.Log(Math.Pow(3d, czi(counts, classCount)) - 2d);
            double bestEntropy = threshold - Math.Log(rightTotal - 1u);

            record = (byte*)samples;
            hhh10225* cut = czk(samples, end);
            if (cut != null)
            {
                do
                {
                    if (record < (byte*)cut)
                    {
                        // The expression adds the number of records between record and cut. For a
                        // 48-byte gap it adds (47 >> 4) + 1 = 3.
                        leftTotal = (uint)(((byte*)cut - record - 1 >> 4) + leftTotal + 1);
                        do
                        {
                            ++work[*(int*)record];
                            --counts[*(int*)record];
                            --rightTotal;
                            record += 16;
                        }
                        while (record < (byte*)cut);
                    }
                    // Candidates are tried left to right, and the samples before each cut are
                    // moved from the right counts to the left counts incrementally rather than
                    // recounted.
                    double entropy = czj(counts, rightTotal, classCount) + czj(work, leftTotal, classCount);
                    if (entropy < bestEntropy)
                    {
                        best = cut;
                        bestEntropy = entropy;
                    }
                    else if (entropy == bestEntropy && best != null && (byte*)best < (byte*)samples + rightTotal * 16u)
                    {
                        best = cut;
                    }
                    cut = czk(cut, end);
                }
                while (cut != null);
                // The work buffer is free to reuse here because the scan is finished. The left
                // recursion returns the address of its terminator, best overwrites that slot, and
                // the right half continues in the next one.
                if (best != null)
                {
                    cut_points = czl(cut_points, samples, best, classCount, work);
                    *cut_points = best;
                    cut_points = czl(cut_points + 1, best, end, classCount, work);
                }
            }
        }
        *cut_points = null;
        return cut_points;
    }
    /// <summary>
    /// qsort comparator that orders by the double at offset 8, then by the unsigned label at offset
    /// 0. Values that compare neither less nor greater, such as NaN, fall through to the label
    /// comparison.
    /// </summary>
    internal static unsafe int czm(void* a, void* b)
    {
        if (*(double*)((byte*)a + 8) < *(double*)((byte*)b + 8))
        {
            return -1;
        }
        if (*(double*)((byte*)a + 8) > *(double*)((byte*)b + 8))
        {
            return 1;
        }
        uint r1 = *(uint*)a;
        uint r2 = *(uint*)b;
        if (r1 < r2)
            return -1;
        return r1 > r2 ? 1 : 0;
    }
    /// <summary>
    /// The boundary value is the midpoint of the record before the cut and the cut itself, so 2.0
    /// and 3.0 give 2.5.
    /// </summary>
    internal static unsafe double czn(hhh10225* cut)
    {
        return (*(double*)((byte*)cut - 8) + *(double*)((byte*)cut + 8)) * 0.5;
    }
    /// <summary>
    /// Sorts the samples in place, finds cut points, and returns count + 2 boundaries:
    /// Double.MinValue, each midpoint, then Double.MaxValue. It sets *cutCount to the interval
    /// count, count + 1. Two cuts at 2.5 and 4.0 yield {MinValue, 2.5, 4.0, MaxValue} and *cutCount
    /// = 3.
    /// </summary>
    internal static unsafe double* hhh17718(hhh10225* samples, uint sampleCount, uint classCount, uint* cutCount)
    {
        int size;
        hhh10225** cuts;

        qsort(samples, sampleCount, 16u, &czm);
        // The cut array takes four bytes per sample. A count whose byte size would overflow int
        // becomes -1, which is requested as uint.MaxValue bytes.
        if (sampleCount > 1073741823u)
        {
            size = -1;
        }
        else
        {
            size = (int)sampleCount << 2;
        }
        if ((cuts = (hhh10225**)hhh15446((uint)size)) != null)
        {
            uint workSize;
            uint* work;
            uint length;

            // The work area takes 2 × classCount uints, with the same overflow-to-uint.MaxValue
            // request when the size is too large.
            if (2u <= uint.MaxValue / classCount && (length = classCount << 1) <= 1073741823u)
            {
                workSize = length << 2;
            }
            else
                workSize = uint.MaxValue;
            if ((work = (uint*)hhh15446(workSize)) != null)
            {
                uint count = (uint)(czl(cuts, samples, (hhh10225*)((byte*)samples + sampleCount * 16u), classCount, work) - cuts);
                free(work);
                *cutCount = count + 1;
                uint pointCount = count + 2;
                int pointSize;
                if (pointCount > 536870911u)
                {
                    pointSize = -1;
                }
                else
                {
                    pointSize = (int)pointCount << 3;
                }
                double* points = (double*)hhh15446((uint)pointSize);
                if (points != null)
                {
                    points[0] = Double.MinValue;
                    points[count + 1] = Double.MaxValue;
                    for (uint index = 0; index < count; ++index)
                    {
                        points[index + 1] = czn(cuts[index]);
                    }
                }
                free(cuts);
                return points;
            }
        }
        free(cuts);
        return null;
    }
    internal static void czo()
    {
        asd = Double.PositiveInfinity;
    }
    internal static void czp()
    {
        asf = asd;
    }
    /// <summary>
    /// control_data holds a node count at 0, a stride at 4 and a nested description at 12. At level
    /// 0 it divides every stride-th element of A by B. Above that, each step recurses one level
    /// down on the same nested description, with A advanced by the stride.
    /// </summary>
    internal static unsafe void czq(double* A, double B, hhh11214* control_data, uint level)
    {
        uint node_count;
        uint dimensions;

        node_count = *(uint*)control_data;
        dimensions = *(uint*)((byte*)control_data + 4);
        if (level == 0u)
        {
            if (node_count > 0u)
            {
                do
                {
                    *A = *A / B;
                    --node_count;
                    A += dimensions;
                }
                while (node_count > 0u);
            }
        }
        else if (node_count > 0u)
        {
            hhh11214* child;
            uint newLevel;

            newLevel = level - 1;
            child = (hhh11214*)((byte*)control_data + 12);
            do
            {
                czq(A, B, child, newLevel);
                --node_count;
                A += dimensions;
            }
            while (node_count > 0u);
        }
    }
    /// <summary>
    /// The combined table from hhh15382 is passed to czu before hhh10712 releases it. If combining
    /// fails, the pending code from hhh14815 is returned instead.
    /// </summary>
    internal static unsafe hhh14831 hhh12695(hhh12146* A, hhh12146* B)
    {
        hhh16573* product;

        product = hhh15382(A, 0, B, 0, 0);
        if (product == null)
        {
            return hhh14815();
        }
        else
        {
            hhh14831 result = czu(product);
            hhh10712(product);
            return result;
        }
    }
    internal static void czv()
    {
        ash = Double.PositiveInfinity;
    }
    internal static void czw()
    {
        asj = ash;
    }
    /// <summary>
    /// Returns the int at offset 656, or -1 for a null domain, which hhh5845 sees as status 1.
    /// </summary>
    internal static unsafe int hhh6976(hhh17010* domain)
    {
        hhh14831 status = (hhh14831)(domain == null ? 1 : 0);
        if (hhh5845(status) != 0)
        {
            return -1;
        }
        return *(int*)((byte*)domain + 656);
    }
    internal static void czx()
    {
        asl = Double.PositiveInfinity;
    }
    internal static void czy()
    {
        asn = asl;
    }
    internal static unsafe int hhh10834(hhh17010* domain)
    {
        hhh14831 status = (hhh14831)(domain == null ? 1 : 0);
        if (hhh5845(status) != 0)
        {
            return -1;
        }
        return *(int*)((byte*)domain + 720);
    }
    internal static void czz()
    {
        asp = Double.PositiveInfinity;
    }
    internal static void daa()
    {
        asr = asp;
    }
    /// <summary>
    /// Reports 1 when the junction structure list at offset 20 is non-empty, 0 when it is empty,
    /// and -1 for a null domain.
    /// </summary>
    internal static unsafe int hhh10990(hhh17010* domain)
    {
        hhh14831 status = (hhh14831)(domain == null ? 1 : 0);
        if (hhh5845(status) != 0)
        {
            return -1;
        }
        return *(int*)((byte*)domain + 20) == 0 ? 0 : 1;
    }
    internal static void dab()
    {
        ast = Double.PositiveInfinity;
    }
    internal static void dac()
    {
        asv = ast;
    }
    /// <summary>
    /// Stores an opaque pointer at offset 1776. hhh11185 reads it back, and because that read
    /// returns null for a null domain, a stored null cannot be told apart from one.
    /// </summary>
    internal static unsafe hhh14831 hhh7289(hhh17010* domain, void* data)
    {
        hhh14831 status;
        status = (hhh14831)(domain == null ? 1 : 0);
        if (hhh5845(status) != 0)
        {
            return (hhh14831)1;
        }
        *(void**)((byte*)domain + 1776) = data;
        return (hhh14831)0;
    }
    internal static unsafe void* hhh11185(hhh17010* domain)
    {
        hhh14831 status = (hhh14831)(domain == null ? 1 : 0);
        if (hhh5845(status) != 0)
        {
            return null;
        }
        return *(void**)((byte*)domain + 1776);
    }
    internal static void dad()
    {
        asx = Double.PositiveInfinity;
    }
    internal static void dae()
    {
        asz = asx;
    }
    /// <summary>
    /// Validates the three node lists, sizes the domain buffer at 628 for the node count at 568
    /// plus a terminator, and runs dal. It then collects nodes by the sign of the mark at offset
    /// 28: negative marks when wantMarked is set, non-negative ones otherwise. Every mark is reset
    /// to 0 even when dal returns 0. The result is that shared buffer, so the next call refills it.
    /// </summary>
    internal static unsafe hhh8851** dao(hhh17010* domain, hhh8851** source, hhh8851** hard, hhh8851** soft, int wantMarked)
    {
        byte* domainData = (byte*)domain;
        hhh14831 status;
        hhh8851* node;
        hhh8851** node_i;
        int result;

        status = (domain != null && source != null && hhh9370(domain, source) != 0
            && hard != null && hhh9370(domain, hard) != 0
            && soft != null && hhh9370(domain, soft) != 0) ? (hhh14831)0 : (hhh14831)1;
        if (hhh5845(status) != 0)
        {
            return null;
        }
        // The extra dan checks run only when the sum of the fields at 576 and 572 is below the
        // node count at 568.
        if ((uint)(*(int*)(domainData + 576) + *(int*)(domainData + 572)) < (uint)(*(int*)(domainData + 568)))
        {
            hhh14831 check;
            check = (dan(source) != 0 && dan(hard) != 0 && dan(soft) != 0) ? (hhh14831)0 : (hhh14831)1;
            if (hhh5845(check) != 0)
            {
                return null;
            }
        }
        if (hhh10356((hhh8235*)(domainData + 628), (uint)(*(int*)(domainData + 568) + 1)) != 0)
        {
            return null;
        }
        result = dal(domain, source, hard, soft, 1);
        node_i = *(hhh8851***)(domainData + 628);
        for (node = *(hhh8851**)(domainData + 564); node != null; node = *(hhh8851**)((byte*)node + 336))
        {
            int* mark = (int*)((byte*)node + 28);
            if (wantMarked != 0 ? *mark < 0 : *mark >= 0)
            {
                *node_i = node;
                ++node_i;
            }
            *mark = 0;
        }
        *node_i = null;
        // A zero result from dal is handed to hhh5845 as code 30 and yields null, although the
        // buffer has already been filled.
        if (result == 0)
        {
            hhh5845((hhh14831)30);
            return null;
        }
        return *(hhh8851***)(domainData + 628);
    }
    internal static unsafe hhh8851** hhh10101(hhh17010* domain, hhh8851** source, hhh8851** hard, hhh8851** soft)
    {
        return dao(domain, source, hard, soft, 1);
    }
    internal static unsafe hhh8851** hhh17332(hhh17010* domain, hhh8851** source, hhh8851** hard, hhh8851** soft)
    {
        return dao(domain, source, hard, soft, 0);
    }
    /// <summary>
    /// Fills the buffer at offset 636 of the domain referenced from jt + 4, then passes hhh14055 a
    /// range spanning hhh14594(nodes) + 1 slots. The pending code from hhh14815 is returned if the
    /// fill step fails.
    /// </summary>
    internal static unsafe hhh14831 hhh10163(hhh9369* jt, hhh8851** source)
    {
        hhh8235* buffer = (hhh8235*)(*(byte**)((byte*)jt + 4) + 636);
        hhh8851** nodes;
        if (hhh15711(jt, buffer) != 0)
        {
            return hhh14815();
        }
        nodes = *(hhh8851***)buffer;
        hhh14055(jt, source, nodes, nodes + hhh14594(nodes) + 1);
        return (hhh14831)0;
    }
    internal static void daq()
    {
        atk = Double.PositiveInfinity;
    }
    internal static void dar()
    {
        atm = atk;
    }
    /// <summary>
    /// Checks each of the row count (at 32) doubles at 44. A negative value, a value at or above
    /// Double.MaxValue (which includes infinity) or NaN is handed to hhh5845 as code 18. IsNaN is
    /// needed because NaN fails both comparisons.
    /// </summary>
    internal static unsafe hhh14831 das(hhh12146* table)
    {
        double* probability;
        uint row;

        probability = *(double**)((byte*)table + 44);
        for (row = *(uint*)((byte*)table + 32); row > 0u; --row)
        {
            if (*probability < 0.0 || *probability >= Double.MaxValue ||
                Double.IsNaN(*probability))
            {
                return hhh5845((hhh14831)18);
            }
            ++probability;
        }
        return hhh5845((hhh14831)0);
    }
    /// <summary>
    /// With a weight array at 744 it returns the sum of the count (at 736) weights. Without one,
    /// each case counts as 1, so 5 cases give 5.0.
    /// </summary>
    internal static unsafe double dau(hhh17010* domain)
    {
        double* data;
        double sum;
        uint count;

        if ((data = *(double**)((byte*)domain + 744)) != null)
        {
            sum = 0.0;
            for (count = *(uint*)((byte*)domain + 736); count > 0u; --count)
            {
                sum = *data + sum;
                ++data;
            }
            return sum;
        }
        else
        {
            return *(uint*)((byte*)domain + 736);
        }
    }
    /// <summary>
    /// Counts the cases whose flag byte at 748 is zero.
    /// </summary>
    internal static unsafe uint dav(hhh17010* domain)
    {
        uint i;
        sbyte* flags;
        uint count;
        uint cleared;

        flags = *(sbyte**)((byte*)domain + 748);
        cleared = 0;
        count = *(uint*)((byte*)domain + 736);
        for (i = 0; i < count; ++i)
        {
            if (flags[i] == 0)
            {
                ++cleared;
            }
        }
        return cleared;
    }
    /// <summary>
    /// Prints only when hhh14815 reports no pending error. A missing file at offset 560 silently
    /// prints nothing and returns 0. A negative fprintf result is handed to hhh5845 as code 2.
    /// </summary>
    internal static unsafe hhh14831 daw(hhh17010* domain, sbyte* format, double value)
    {
        if (hhh14815() == 0)
        {
            void* file;
            if ((file = *(void**)((byte*)domain + 560)) != null && fprintf(file, format, value) < 0)
            {
                hhh14831 status = hhh5845((hhh14831)2);
                if (status != 0)
                {
                    return hhh14815();
                }
            }
            return (hhh14831)0;
        }
        else
        {
            return hhh14815();
        }
    }
    /// <summary>
    /// Packed symmetric index, the same for (i, j) and (j, i). Row k starts at day(k) and owns k +
    /// 2 slots: day(k) itself, then (k, j) at day(k) + j + 1 for j = 0..k. For example, (2, 1)
    /// gives 1 + (5 × 2) / 2 + 1 = 7.
    /// </summary>
    internal static unsafe uint dax(hhh12146* table, uint i, uint j)
    {
        if (j > i)
        {
            return i + ((j + 3) * j >> 1) + 1;
        }
        else
        {
            return j + ((i + 3) * i >> 1) + 1;
        }
    }
    /// <summary>
    /// Start of row k in the packed layout. k = 0, 1, 2, 3 give 0, 2, 5, 9, and each row is k + 2
    /// slots long.
    /// </summary>
    internal static unsafe uint day(hhh12146* table, uint k)
    {
        return (k + 3) * k >> 1;
    }
    /// <summary>
    /// Exchanges the three data pointers at offsets 44, 48 and 40 between the tables, so each table
    /// takes over the other's buffers without any copying.
    /// </summary>
    internal static unsafe void dbe(hhh12146* t1, hhh12146* t2)
    {
        byte* first = (byte*)t1;
        byte* second = (byte*)t2;
        sbyte* data;
        double* probability;
        double* iterator;

        probability = *(double**)(first + 44);
        *(double**)(first + 44) = *(double**)(second + 44);
        *(double**)(second + 44) = probability;

        iterator = *(double**)(first + 48);
        *(double**)(first + 48) = *(double**)(second + 48);
        *(double**)(second + 48) = iterator;

        data = *(sbyte**)(first + 40);
        *(sbyte**)(first + 40) = *(sbyte**)(second + 40);
        *(sbyte**)(second + 40) = data;
    }
}
