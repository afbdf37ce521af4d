/*
 * Static helpers that work on native records through raw byte offsets. They create records and
 * push them onto singly linked lists owned by a home record, copy nodes and the data attached to
 * them, and build, compact and resize the value and index buffers of tables. They also run a
 * domain through chains of steps that return a status code, where any non-zero value stops the
 * chain. Most failure paths read the current status from hhh14815, run their cleanup and then pass
 * that saved value to hhh5845. Pointer arrays end with a null entry, and hhh13300 keeps them in
 * ascending address order.
 */
using System;

internal partial class Module1
{
    internal static void cps()
    {
        ahp = ahn;
    }

    /// <summary>
    /// Creates a table from the size stored at control offset 16 and has hhh9116 and hhh11270
    /// accept it, then sets every cell to 1.0. Returns null if creation fails. If either call
    /// returns non-zero, the table is handed to hhh14751 and null is returned, so a caller never
    /// receives a table that failed either check.
    /// </summary>
    internal static unsafe hhh12146* hhh10114(hhh8851* node, hhh12146* table, hhh16573* control)
    {
        hhh12146* result = hhh15252(*(int*)((nint)control + 16), 0);
        if (result == null)
        {
            return 0;
        }
        if ((int)hhh9116(result, node) == 0 && (int)hhh11270(table, result, control, (hhh16835)11, (hhh16137)20, 0) == 0)
        {
            uint remaining;
            // Cells are 8-byte doubles starting at the pointer at offset 44, and the count at
            // offset 32 says how many there are, so a count of 0 leaves the buffer untouched.
            double* cell = (double*)(*(int*)((nint)result + 44));
            remaining = (uint)(*(int*)((nint)result + 32));
            while (remaining > 0u)
            {
                *cell = 1d;
                remaining = remaining - 1u;
                cell = (double*)((nint)cell + 8);
            }
            return result;
        }
        hhh14751(result);
        return 0;
    }

    /// <summary>
    /// Follows the same create, check and hand-back pattern as hhh10114. Here the new table is
    /// shaped from first and then passed to hhh6428 with second and control, instead of being
    /// filled with ones.
    /// </summary>
    internal static unsafe hhh12146* hhh15575(hhh8851* node, hhh12146* first, hhh12146* second, hhh16573* control)
    {
        hhh12146* result = hhh15252(first, 0);
        if (result == null)
        {
            return 0;
        }
        if ((int)hhh9116(result, node) == 0 && (int)hhh6428(result, second, control) == 0)
        {
            return result;
        }
        hhh14751(result);
        return 0;
    }

    internal static void cpt()
    {
        ahr = double.PositiveInfinity;
    }

    internal static void cpu()
    {
        aht = ahr;
    }

    /// <summary>
    /// Takes 28 bytes from hhh15446, stores home, zeroes the other fields and pushes the record
    /// onto the front of home's list at offset 608, linked through offset 24. csf later walks this
    /// list newest-first and fills offset 20 of each record.
    /// </summary>
    internal static unsafe hhh7679* hhh7824(hhh17010* home)
    {
        hhh7679* entry = (hhh7679*)hhh15446(28u);
        if (entry == null)
        {
            return 0;
        }
        *(int*)entry = home;
        *(int*)((nint)entry + 4) = 0;
        *(int*)((nint)entry + 8) = 0;
        *(int*)((nint)entry + 12) = 0;
        *(int*)((nint)entry + 16) = 0;
        *(int*)((nint)entry + 20) = 0;
        *(int*)((nint)entry + 24) = *(int*)((nint)home + 608);
        *(int*)((nint)home + 608) = entry;
        return entry;
    }

    internal static void cpw()
    {
        ajs = double.PositiveInfinity;
    }

    internal static void cpx()
    {
        aju = ajs;
    }

    /// <summary>
    /// Calls the Win32 SHGetFolderPathW with no window, no access token and flags 0, which asks for
    /// the folder's current path. path must have room for MAX_PATH wide characters, and the
    /// returned HRESULT is 0 on success.
    /// </summary>
    internal static unsafe int cpy(int fid, char* path)
    {
        return SHGetFolderPathW(0, fid, 0, 0u, path);
    }

    internal static unsafe void cqa()
    {
        ajq = 0;
    }

    internal static void cqb()
    {
        ajw = double.PositiveInfinity;
    }

    internal static void cqc()
    {
        ajy = ajw;
    }

    /// <summary>
    /// Returns 1 when name is a whole identifier: a letter or underscore followed by letters,
    /// digits or underscores. When allowDots is non-zero, further such parts may follow after
    /// single dots. "a_1" gives 1, and "a.b" gives 1 only with allowDots. "a." and "a..b" give 0
    /// because the part after a dot must start with a letter or underscore. An empty string or "1a"
    /// gives 0.
    /// </summary>
    internal static unsafe int cqd(sbyte* name, int allowDots)
    {
        sbyte* cursor = name;
        while (isalpha((byte)(*cursor)) != 0 || *cursor == '_')
        {
            cursor = (sbyte*)((nint)cursor + 1);
            while (isalnum((byte)(*cursor)) != 0 || *cursor == '_')
            {
                cursor = (sbyte*)((nint)cursor + 1);
            }
            // When dots are not allowed, or at any character other than a dot, the scan ends here
            // and succeeds only if it has reached the terminating zero.
            if (allowDots == 0 || *cursor != '.')
            {
                return *cursor == 0 ? 1 : 0;
            }
            cursor = (sbyte*)((nint)cursor + 1);
        }
        return 0;
    }

    /// <summary>
    /// Calls cqd between hhh15839 and hhh13065, passing hhh13065 the pointer that hhh15839
    /// returned. If hhh15839 yields null, the status from hhh14815 is returned and name is not
    /// checked. An invalid name returns the result of hhh5845 with code 6, and a valid one returns
    /// 0.
    /// </summary>
    internal static unsafe hhh14831 hhh16441(sbyte* name, int allowDots)
    {
        sbyte* saved = hhh15839();
        if (saved == null)
        {
            return hhh14815();
        }
        int valid = cqd(name, allowDots);
        // hhh13065 runs before the result is tested, so it follows hhh15839 on both the valid and
        // the invalid path.
        hhh13065(saved);
        if (valid == 0)
        {
            return hhh5845((hhh14831)6);
        }
        return (hhh14831)0;
    }

    internal static void cqe()
    {
        aka = double.PositiveInfinity;
    }

    internal static void cqf()
    {
        akc = aka;
    }

    /// <summary>
    /// Returns the node stored at offset 192, or null when node is null after hhh5845 is given code
    /// 1. For a clone made by hhh14551, offset 192 holds the output node it was built from.
    /// </summary>
    internal static unsafe hhh8851* hhh13538(hhh8851* node)
    {
        int missing;
        if ((nint)node == 0)
        {
            missing = 1;
        }
        else
        {
            missing = 0;
        }
        hhh14831 status = (hhh14831)missing;
        if ((int)hhh5845(status) != 0)
        {
            return 0;
        }
        return *(int*)((nint)node + 192);
    }

    internal static unsafe hhh8851* hhh11469(hhh8851* node)
    {
        return hhh13538(node);
    }

    /// <summary>
    /// Works like hhh13538 but reads offset 196, which hhh14551 fills with the instance the clone
    /// belongs to.
    /// </summary>
    internal static unsafe hhh8851* hhh6557(hhh8851* node)
    {
        int missing;
        if ((nint)node == 0)
        {
            missing = 1;
        }
        else
        {
            missing = 0;
        }
        hhh14831 status = (hhh14831)missing;
        if ((int)hhh5845(status) != 0)
        {
            return 0;
        }
        return *(int*)((nint)node + 196);
    }

    /// <summary>
    /// Makes a node through hhh11560 from instance's first field, output's fields at offsets 4 and
    /// 8, and the fixed arguments 30 and 1. The node is then linked back to output at offset 192
    /// and to instance at offset 196. When output's kind at offset 8 is 0, its value at offset 256
    /// is copied as well, and hhh10607 runs on the finished clone.
    /// </summary>
    internal static unsafe hhh8851* hhh14551(hhh8851* instance, hhh8851* output)
    {
        hhh8851* clone = hhh11560(*(int*)instance, (hhh13137)(*(int*)((nint)output + 4)), (hhh10629)(*(int*)((nint)output + 8)), (hhh9736)30, 1);
        if (clone == null)
        {
            return 0;
        }
        *(int*)((nint)clone + 192) = output;
        *(int*)((nint)clone + 196) = instance;
        if (*(int*)((nint)output + 8) == 0)
        {
            *(int*)((nint)clone + 256) = *(int*)((nint)output + 256);
        }
        hhh10607(clone);
        return clone;
    }

    /// <summary>
    /// Adds a clone of output through the list field at instance offset 312. hhh11328 is called
    /// with that field's address first, and a non-zero result returns null before any clone is
    /// made. The clone is then passed with the field's current value to hhh11918.
    /// </summary>
    internal static unsafe hhh8851* hhh17139(hhh8851* instance, hhh8851* output)
    {
        hhh8851* clone;
        hhh8851* list = (hhh8851*)((nint)instance + 312);
        if ((int)hhh11328((hhh8851***)list) != 0)
        {
            return 0;
        }
        clone = hhh14551(instance, output);
        if (clone == null)
        {
            return 0;
        }
        hhh11918(*(int*)list, clone);
        return clone;
    }

    /// <summary>
    /// Brings a clone's fields in line with its source. The source is offset 208 when the flag at
    /// offset 204 is non-zero, otherwise the output node at offset 192. Fields are copied only from
    /// sources whose kind at offset 8 is 0.
    /// </summary>
    internal static unsafe void cqg(hhh8851* clone)
    {
        hhh8851* source;
        if ((uint)(*(int*)((nint)clone + 204)) > 0u)
        {
            source = *(int*)((nint)clone + 208);
        }
        else
        {
            source = *(int*)((nint)clone + 192);
        }
        if (*(int*)((nint)source + 8) == 0)
        {
            // This comparison has to run before the four fields below are copied. If offset 4 or
            // 296 is about to change, the id at offset 252 is passed to hhh7555 and reset to -1,
            // the value this code treats as no id.
            if (*(int*)((nint)clone + 4) != *(int*)((nint)source + 4) || *(int*)((nint)clone + 296) != *(int*)((nint)source + 296))
            {
                int tableId = *(int*)((nint)clone + 252);
                if (tableId != -1)
                {
                    hhh10935.hhh13318.hhh7555(tableId);
                    *(int*)((nint)clone + 252) = -1;
                }
            }
            *(int*)((nint)clone + 4) = *(int*)((nint)source + 4);
            *(int*)((nint)clone + 296) = *(int*)((nint)source + 296);
            *(int*)((nint)clone + 260) = *(int*)((nint)source + 260);
            *(int*)((nint)clone + 300) = *(int*)((nint)source + 300);
        }
        return;
    }

    internal static void cqh()
    {
        ake = double.PositiveInfinity;
    }

    internal static void cqi()
    {
        akg = ake;
    }

    /// <summary>
    /// hhh14771 and hhh7917 pass a hhh14451 pointer on as a hhh17010 pointer to hhh7289 and
    /// hhh11185 respectively.
    /// </summary>
    internal static unsafe hhh14831 hhh14771(hhh14451* w_class, void* data)
    {
        return hhh7289((hhh17010*)w_class, data);
    }

    internal static unsafe void* hhh7917(hhh14451* w_class)
    {
        return hhh11185((hhh17010*)w_class);
    }

    /// <summary>
    /// Stores data at offset 8 of cc as a 32-bit int, which hhh6013 reads back the same way. A null
    /// cc stores nothing and returns 1 after hhh5845 is given code 1.
    /// </summary>
    internal static unsafe hhh14831 hhh9993(hhh12628* cc, void* data)
    {
        int missing;
        if ((nint)cc == 0)
        {
            missing = 1;
        }
        else
        {
            missing = 0;
        }
        hhh14831 status = (hhh14831)missing;
        if ((int)hhh5845(status) != 0)
        {
            return (hhh14831)1;
        }
        *(int*)((nint)cc + 8) = (int)data;
        return (hhh14831)0;
    }

    /// <summary>
    /// Returns the value hhh9993 stored at offset 8, or null for a null cc.
    /// </summary>
    internal static unsafe void* hhh6013(hhh12628* cc)
    {
        int missing;
        if ((nint)cc == 0)
        {
            missing = 1;
        }
        else
        {
            missing = 0;
        }
        hhh14831 status = (hhh14831)missing;
        if ((int)hhh5845(status) != 0)
        {
            return (void*)0;
        }
        return (void*)(*(int*)((nint)cc + 8));
    }

    internal static void cqj()
    {
        aki = double.PositiveInfinity;
    }

    internal static void cqk()
    {
        akk = aki;
    }

    internal static void cql()
    {
        akm = double.PositiveInfinity;
    }

    internal static void cqm()
    {
        ako = akm;
    }

    internal static void cqn()
    {
        akq = double.PositiveInfinity;
    }

    internal static void cqo()
    {
        aks = akq;
    }

    /// <summary>
    /// Copies domain with hhh7803 and then fills the copy through cqq. If cqq fails, the status is
    /// read before hhh8630 runs on the copy, and that same value is passed to hhh5845 afterwards.
    /// Null is then returned.
    /// </summary>
    internal static unsafe hhh17010* hhh9443(hhh17010* domain)
    {
        hhh8851* node;
        hhh17010* copy = hhh7803((hhh14451*)domain);
        if (copy == null)
        {
            return 0;
        }
        if ((int)cqq(domain, copy) != 0)
        {
            hhh14831 error = hhh14815();
            hhh8630(copy);
            hhh5845(error);
            return 0;
        }
        // Each node in the copy, linked from offset 564 through offset 336, has its buffer at
        // offset 200 freed and set to 0, so the copy keeps none of those buffers.
        node = *(int*)((nint)copy + 564);
        while (node != null)
        {
            uint data = (uint)(*(int*)((nint)node + 200));
            if (data != 0u)
            {
                free(data);
                *(int*)((nint)node + 200) = 0;
            }
            node = *(int*)((nint)node + 336);
        }
        return copy;
    }

    internal static void cqr()
    {
        aku = double.PositiveInfinity;
    }

    internal static void cqs()
    {
        akw = aku;
    }

    /// <summary>
    /// Copies a linked list of records, each holding two strings at offsets 0 and 4 and a next link
    /// at offset 8. It recurses once per record and applies hhh13183 to each string. If any step at
    /// this level or a deeper one returns null, this record's strings and the record itself are
    /// freed and null is returned. Each earlier level then frees its own record in turn.
    /// </summary>
    internal static unsafe hhh6896* cqt(hhh6896* source)
    {
        hhh6896* copy = hhh12770(0, 0);
        if (copy == null)
        {
            return 0;
        }
        sbyte* firstText = hhh13183(*(int*)source);
        *(int*)copy = firstText;
        if (firstText != null)
        {
            sbyte* secondText = hhh13183(*(int*)((nint)source + 4));
            *(int*)((nint)copy + 4) = secondText;
            if (secondText != null)
            {
                uint next = (uint)(*(int*)((nint)source + 8));
                // A zero next link ends the recursion and returns the finished record.
                if (next == 0u)
                {
                    return copy;
                }
                hhh6896* nextCopy = cqt((hhh6896*)next);
                *(int*)((nint)copy + 8) = nextCopy;
                if (nextCopy != null)
                {
                    return copy;
                }
            }
        }
        free(*(int*)((nint)copy + 4));
        free(*(int*)copy);
        free((void*)copy);
        return 0;
    }

    /// <summary>
    /// Copies from node into w_new the label at offset 40 (through hhh14748), the attribute list at
    /// offset 248 (through cqt), and the fields at offsets 44 and 48. A zero label or an empty list
    /// is skipped. A failed copy returns the status from hhh14815 and leaves the later fields
    /// uncopied.
    /// </summary>
    internal static unsafe hhh14831 cqu(hhh8851* node, hhh8851* w_new)
    {
        hhh6896* attributesCopy;
        uint attributes;
        uint label = (uint)(*(int*)((nint)node + 40));
        if (label != 0u && (int)hhh14748(w_new, label) != 0)
        {
            return hhh14815();
        }
        attributes = (uint)(*(int*)((nint)node + 248));
        if (attributes != 0u)
        {
            attributesCopy = cqt((hhh6896*)attributes);
            *(int*)((nint)w_new + 248) = attributesCopy;
            if (attributesCopy == null)
            {
                return hhh14815();
            }
        }
        *(int*)((nint)w_new + 44) = *(int*)((nint)node + 44);
        *(int*)((nint)w_new + 48) = *(int*)((nint)node + 48);
        return hhh5845((hhh14831)0);
    }

    /// <summary>
    /// Copies value data from node to w_new according to the kind at offset 8. Kind 0 copies the
    /// mode at offset 272 and, only when that mode is -2, a new copy of the size × 8 bytes of
    /// doubles at offset 276. A positive kind copies the count at offset 256 and, when that count
    /// is non-zero, the double at offset 264. A negative kind copies nothing.
    /// </summary>
    internal static unsafe hhh14831 cqz(hhh8851* node, hhh8851* w_new)
    {
        void* valuesCopy;
        uint count;
        if (*(int*)((nint)node + 8) == 0)
        {
            uint size;
            int kind = *(int*)((nint)node + 272);
            *(int*)((nint)w_new + 272) = kind;
            if (kind == -2)
            {
                size = (uint)(*(int*)((nint)node + 256));
                int bytes;
                // A size above 536870911 would overflow when multiplied by 8, so the request
                // becomes uint.MaxValue bytes instead of a small wrapped value. A size of 3 asks
                // for 24 bytes.
                if (size > 536870911u)
                {
                    bytes = -1;
                }
                else
                {
                    bytes = (int)size << 3;
                }
                valuesCopy = hhh15446((uint)bytes);
                *(int*)((nint)w_new + 276) = (int)valuesCopy;
                if (valuesCopy == null)
                {
                    return hhh14815();
                }
                memcpy(valuesCopy, *(int*)((nint)node + 276), (uint)(*(int*)((nint)node + 256) << 3));
            }
        }
        if (*(int*)((nint)node + 8) > 0)
        {
            count = (uint)(*(int*)((nint)node + 256));
            *(int*)((nint)w_new + 256) = (int)count;
            if (count != 0u)
            {
                *(double*)((nint)w_new + 264) = *(double*)((nint)node + 264);
            }
        }
        return hhh5845((hhh14831)0);
    }

    internal static void crb()
    {
        alj = double.PositiveInfinity;
    }

    internal static void crd()
    {
        all = alj;
    }

    /// <summary>
    /// Runs cre on a domain. The call is refused with code 1 when domain is null, when offsets 572
    /// and 576 add up to 0, or when the flag at offset 656 is set. cre sets that flag and clears it
    /// only on failure, so a second call after a success is refused. A non-zero field at offset
    /// 1732 sends the work to hhh13118 instead.
    /// </summary>
    internal static unsafe hhh14831 hhh8301(hhh17010* domain)
    {
        uint logFile;
        int alreadyBuilt;
        hhh14831 status;
        if (domain != null && (uint)(*(int*)((nint)domain + 576) + *(int*)((nint)domain + 572)) > 0u && *(int*)((nint)domain + 656) == 0)
        {
            status = (hhh14831)0;
        }
        else
        {
            status = (hhh14831)1;
        }
        if ((int)hhh5845(status) != 0)
        {
            return (hhh14831)1;
        }
        if (*(int*)((nint)domain + 1732) != 0)
        {
            return hhh13118(domain);
        }
        // A non-zero offset 20 means the structure there already exists. Otherwise hhh8828 is
        // called with argument 20, and a failure returns at once.
        if (*(int*)((nint)domain + 20) != 0)
        {
            alreadyBuilt = 1;
        }
        else
        {
            alreadyBuilt = 0;
            if ((int)hhh8828(domain, (hhh17081)20) != 0)
            {
                return hhh14815();
            }
        }
        if ((int)cre(domain) != 0)
        {
            // If that structure existed before this call, the failure is returned unchanged.
            // Otherwise hhh11710(domain, 1) runs, the log at offset 560 is flushed, and the status
            // saved beforehand is returned through hhh5845.
            if (alreadyBuilt != 0)
            {
                return hhh14815();
            }
            hhh14831 error = hhh14815();
            hhh11710(domain, 1);
            logFile = (uint)(*(int*)((nint)domain + 560));
            if (logFile != 0u)
            {
                fflush(logFile);
            }
            return hhh5845(error);
        }
        return (hhh14831)0;
    }

    /// <summary>
    /// Sets the flag at offset 656 and then runs crf. On failure it frees the buffers at offsets
    /// 44, 48 and 40 of each table whose field at offset 16 is non-zero and zeroes each pointer. It
    /// then flushes the log and clears the flag, so hhh8301 can run again.
    /// </summary>
    internal static unsafe hhh14831 cre(hhh17010* domain)
    {
        *(int*)((nint)domain + 656) = 1;
        if ((int)crf(domain) != 0)
        {
            hhh12146* table = *(int*)((nint)domain + 24);
            uint logFile;
            while (table != null)
            {
                if (*(int*)((nint)table + 16) != 0)
                {
                    uint indices, auxiliary;
                    uint values = (uint)(*(int*)((nint)table + 44));
                    if (values != 0u)
                    {
                        free(values);
                        *(int*)((nint)table + 44) = 0;
                    }
                    auxiliary = (uint)(*(int*)((nint)table + 48));
                    if (auxiliary != 0u)
                    {
                        free(auxiliary);
                        *(int*)((nint)table + 48) = 0;
                    }
                    indices = (uint)(*(int*)((nint)table + 40));
                    if (indices != 0u)
                    {
                        free(indices);
                        *(int*)((nint)table + 40) = 0;
                    }
                }
                table = *(int*)((nint)table + 64);
            }
            logFile = (uint)(*(int*)((nint)domain + 560));
            if (logFile != 0u)
            {
                fflush(logFile);
            }
            *(int*)((nint)domain + 656) = 0;
            return hhh14815();
        }
        return (hhh14831)0;
    }

    /// <summary>
    /// Runs hhh13974 on each table whose field at offset 16 is non-zero, then crj when a log is
    /// open at offset 560. Next it sets offset 52 to 1 on every node in the list at offset 20
    /// (linked through offset 8), calls hhh6662 with 11 and 20, and calls hhh9309 when the log is
    /// open. The first failure is returned and the later steps are skipped.
    /// </summary>
    internal static unsafe hhh14831 crf(hhh17010* domain)
    {
        hhh12146* table = *(int*)((nint)domain + 24);
        while (table != null)
        {
            if (*(int*)((nint)table + 16) != 0 && (int)hhh13974(table) != 0)
            {
                return hhh14815();
            }
            table = *(int*)((nint)table + 64);
        }
        hhh9369* node;
        hhh14831 status;
        if (*(int*)((nint)domain + 560) != 0)
        {
            status = crj(domain);
            // Status 18 from crj counts as success: hhh5845 is given 0 and the steps continue. Any
            // other non-zero status is returned.
            switch (status)
            {
                case (hhh14831)0:
                    break;
                case (hhh14831)18:
                    hhh5845((hhh14831)0);
                    break;
                default:
                    return status;
            }
        }
        node = *(int*)((nint)domain + 20);
        while (node != null)
        {
            *(int*)((nint)node + 52) = 1;
            node = *(int*)((nint)node + 8);
        }
        if ((int)hhh6662(domain, (hhh16835)11, (hhh16137)20) != 0)
        {
            return hhh14815();
        }
        if (*(int*)((nint)domain + 560) != 0 && (int)hhh9309(domain) != 0)
        {
            return hhh14815();
        }
        uint logFile = (uint)(*(int*)((nint)domain + 560));
        // A failed flush of the log is reported as code 2 even when every earlier step succeeded.
        if (logFile != 0u && fflush(logFile) != 0)
        {
            return hhh5845((hhh14831)2);
        }
        return (hhh14831)0;
    }

    internal static void crk()
    {
        amp = double.PositiveInfinity;
    }

    internal static void crl()
    {
        amr = amp;
    }

    /// <summary>
    /// Multiplies s1 by s2, returning uint.MaxValue instead of a wrapped result when the product
    /// does not fit in 32 bits. 65536 × 65536 gives uint.MaxValue. When s1 is 0 the division test
    /// is skipped, which avoids dividing by zero, and the result is 0.
    /// </summary>
    internal static uint crm(uint s1, uint s2)
    {
        int product;
        if (s1 != 0U && s2 > uint.MaxValue / s1)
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
    /// Searches the null-terminated pointer array L from the front for v, returning 1 if found and
    /// 0 otherwise. It does not rely on the ordering that hhh13300 keeps.
    /// </summary>
    internal static unsafe int crn(hhh14957* v, hhh14957** L)
    {
        uint current = (uint)(*(int*)L);
        while (current != 0u)
        {
            if ((nint)v == (int)current)
            {
                return 1;
            }
            L = (hhh14957**)((nint)L + 4);
            current = (uint)(*(int*)L);
        }
        return 0;
    }

    /// <summary>
    /// Runs cru, crx, csc and csf, then csw only when extended is non-zero, then csd and hhh6825,
    /// stopping at the first non-zero result. On failure it saves the status, calls
    /// hhh11710(domain, 1), flushes the log at offset 560 and returns the saved status through
    /// hhh5845.
    /// </summary>
    internal static unsafe hhh14831 hhh8739(hhh17010* domain, int extended)
    {
        if ((int)cru(domain) == 0 && (int)crx(domain) == 0 && (int)csc(domain) == 0 && (int)csf(domain) == 0)
        {
            if (extended == 0 || (int)csw(domain) == 0)
            {
                if ((int)csd(domain) == 0 && (int)hhh6825(domain) == 0)
                {
                    return (hhh14831)0;
                }
            }
        }
        hhh14831 error = hhh14815();
        hhh11710(domain, 1);
        uint logFile = (uint)(*(int*)((nint)domain + 560));
        if (logFile != 0u)
        {
            fflush(logFile);
        }
        return hhh5845(error);
    }

    /// <summary>
    /// Takes 72 bytes from hhh15446, clears the fields, stores home, sets offset 40 to 1.0 and
    /// offset 60 to -1. It then pushes the record onto home's list at offset 16, linked through
    /// offset 64. The counter at home offset 0 is incremented first and its new value becomes the
    /// clique's number, so a counter at 0 gives the first clique the number 1.
    /// </summary>
    internal static unsafe hhh14368* hhh7592(hhh17010* home)
    {
        hhh14368* clique = (hhh14368*)hhh15446(72u);
        if (clique == null)
        {
            return 0;
        }
        *(int*)((nint)clique + 28) = 0;
        *(int*)((nint)clique + 4) = home;
        *(int*)((nint)clique + 8) = 0;
        *(int*)((nint)clique + 12) = 0;
        *(int*)((nint)clique + 20) = 0;
        *(int*)((nint)clique + 16) = 0;
        *(int*)((nint)clique + 24) = 0;
        *(int*)((nint)clique + 32) = 0;
        *(double*)((nint)clique + 40) = 1d;
        *(int*)((nint)clique + 52) = 0;
        *(int*)((nint)clique + 48) = 0;
        *(int*)((nint)clique + 56) = 0;
        *(int*)((nint)clique + 60) = -1;
        *(int*)((nint)clique + 64) = *(int*)((nint)home + 16);
        *(int*)((nint)home + 16) = clique;
        *(int*)home = *(int*)home + 1;
        uint number = (uint)(*(int*)home);
        *(int*)clique = (int)number;
        return clique;
    }

    /// <summary>
    /// Creates a clique and sets its table at offset 16 from hhh13204 over members with argument 0.
    /// When domain offset 588 is non-zero, a second table made with argument 1 goes to offset 20.
    /// Null is returned if the clique or either table cannot be made.
    /// </summary>
    internal static unsafe hhh14368* hhh15749(hhh17010* domain, hhh8851** members)
    {
        hhh14368* clique = hhh7592(domain);
        if (clique != null)
        {
            hhh12146* secondTable;
            hhh12146* table = hhh13204(domain, members, (hhh10470)0, (hhh14580)2, 0, 1);
            *(int*)((nint)clique + 16) = table;
            if (table != null)
            {
                if ((uint)(*(int*)((nint)domain + 588)) > 0u)
                {
                    secondTable = hhh13204(domain, members, (hhh10470)1, (hhh14580)2, 0, 1);
                    *(int*)((nint)clique + 20) = secondTable;
                    if (secondTable == null)
                    {
                        return 0;
                    }
                }
                return clique;
            }
        }
        return 0;
    }

    /// <summary>
    /// Prepends a 20-byte entry holding neighbor, control and the previous head to the list at
    /// clique offset 12, so the newest neighbor comes first. Only these three fields are set.
    /// </summary>
    internal static unsafe hhh14831 hhh9011(hhh14368* clique, hhh14368* neighbor, hhh16573* control)
    {
        neighbor_structure* entry = (neighbor_structure*)hhh15446(20u);
        if (entry == null)
        {
            return hhh14815();
        }
        *(int*)entry = neighbor;
        *(int*)((nint)entry + 4) = control;
        *(int*)((nint)entry + 8) = *(int*)((nint)clique + 12);
        *(int*)((nint)clique + 12) = entry;
        return (hhh14831)0;
    }

    /// <summary>
    /// Passes the table's offset 4, its size at offset 32, and size × width (width at offset 36) to
    /// crs. The product is held at uint.MaxValue if it would overflow; a size of 4 and a width of 3
    /// give 12.
    /// </summary>
    internal static unsafe hhh14831 crt(hhh12146* table)
    {
        uint total, divisor, size;
        uint width = (uint)(*(int*)((nint)table + 36));
        size = (uint)(*(int*)((nint)table + 32));
        divisor = size;
        if (width > uint.MaxValue / divisor)
        {
            total = uint.MaxValue;
        }
        else
        {
            total = divisor * width;
        }
        return crs(*(int*)((nint)table + 4), size, total);
    }

    /// <summary>
    /// For each record in the list at domain offset 608, it collects the nodes whose kind at offset
    /// 8 is non-negative and that cse accepts for the record. It then stores a table built from
    /// them by hhh13204 at the record's offset 20. A first pass only counts the nodes, so the
    /// second pass fills an array of exactly count + 1 slots.
    /// </summary>
    internal static unsafe hhh14831 csf(hhh17010* domain)
    {
        hhh8851* node;
        hhh7679* block = *(int*)((nint)domain + 608);
        while (block != null)
        {
            hhh8851* candidate;
            hhh8851** members, tail;
            uint count = 0u;
            candidate = *(int*)((nint)domain + 564);
            while (candidate != null)
            {
                if (*(int*)((nint)candidate + 8) >= 0 && cse(candidate, block) != 0)
                {
                    count = count + 1u;
                }
                candidate = *(int*)((nint)candidate + 336);
            }
            hhh8851** head;
            int kind;
            uint slots = count + 1u;
            int bytes;
            if (slots > 1073741823u)
            {
                bytes = -1;
            }
            else
            {
                bytes = (int)slots << 2;
            }
            members = (hhh8851**)hhh15446((uint)bytes);
            if (members == null)
            {
                return hhh14815();
            }
            head = members;
            // Kind 0 nodes are written from the front, and other accepted nodes backwards from the
            // slot before the terminator. A (kind 0), B (kind 1), C (kind 0) give [A, C, B, null].
            // Several positive-kind nodes end up in reverse walk order.
            tail = (hhh8851**)((int)(count * 4u) + (nint)members);
            *(int*)tail = 0;
            node = *(int*)((nint)domain + 564);
            while (node != null)
            {
                kind = *(int*)((nint)node + 8);
                if (kind >= 0 && cse(node, block) != 0)
                {
                    if (kind == 0)
                    {
                        *(int*)head = node;
                        head = (hhh8851**)((nint)head + 4);
                    }
                    else
                    {
                        tail = (hhh8851**)((nint)tail - 4);
                        *(int*)tail = node;
                    }
                }
                node = *(int*)((nint)node + 336);
            }
            *(int*)((nint)block + 20) = hhh13204(domain, members, (hhh10470)0, (hhh14580)1, 0, 1);
            // The members array is freed as soon as hhh13204 returns, whether or not a table came
            // back.
            free((void*)members);
            if (*(int*)((nint)block + 20) == 0)
            {
                return hhh14815();
            }
            block = *(int*)((nint)block + 24);
        }
        return hhh5845((hhh14831)0);
    }

    /// <summary>
    /// Inserts v into the null-terminated array L, which is kept in ascending address order, and
    /// does nothing if v is already present. The array needs room for one slot beyond its current
    /// terminator.
    /// </summary>
    internal static unsafe void hhh13300(hhh14957** L, hhh14957* v)
    {
        uint current = (uint)(*(int*)L);
        while (current != 0u)
        {
            // The first entry not below v ends the search, and if that entry equals v there is
            // nothing to insert.
            if ((nuint)(nint)v <= current)
            {
                if ((nint)v == *(int*)L)
                {
                    return;
                }
                break;
            }
            L = (hhh14957**)((nint)L + 4);
            current = (uint)(*(int*)L);
        }
        // Each slot takes the value carried from the slot before it until the old terminator has
        // moved, and a new terminator is then written one slot further on. [10, 30, null] with v =
        // 20 becomes [10, 20, 30, null].
        hhh14957* displaced;
        do
        {
            displaced = *(int*)L;
            *(int*)L = v;
            L = (hhh14957**)((nint)L + 4);
            v = displaced;
        } while (displaced != null);
        *(int*)L = 0;
    }

    /// <summary>
    /// Counts the entries before the null terminator by dividing the byte distance by 4, the
    /// pointer size here, so [a, b, null] gives 2.
    /// </summary>
    internal static unsafe uint hhh13703(hhh14957** vertices)
    {
        hhh14957** cursor = vertices;
        while (*(int*)cursor != 0)
        {
            cursor = (hhh14957**)((nint)cursor + 4);
        }
        return (uint)(int)((nint)cursor - (nint)vertices >> 2);
    }

    /// <summary>
    /// Copies a null-terminated array, terminator included, into new memory from hhh15446. The byte
    /// request is held at uint.MaxValue when count × 4 would overflow. Null is returned if no
    /// memory comes back.
    /// </summary>
    internal static unsafe hhh14957** hhh16934(hhh14957** vertices)
    {
        uint count = hhh13703(vertices) + 1u;
        int bytes;
        if (count > 1073741823u)
        {
            bytes = -1;
        }
        else
        {
            bytes = (int)count << 2;
        }
        hhh14957** copy = (hhh14957**)hhh15446((uint)bytes);
        if (copy == null)
        {
            return 0;
        }
        return (hhh14957**)memcpy((void*)copy, (void*)vertices, count << 2);
    }

    /// <summary>
    /// Frees each element of a null-terminated array and then the array itself. A null list does
    /// nothing.
    /// </summary>
    internal static unsafe void hhh9043(hhh14957*** list)
    {
        if (list != null)
        {
            hhh14957*** cursor = list;
            uint entry = (uint)(*(int*)list);
            while (entry != 0u)
            {
                free(entry);
                cursor = (hhh14957***)((nint)cursor + 4);
                entry = (uint)(*(int*)cursor);
            }
            free((void*)list);
        }
    }

    /// <summary>
    /// Takes 48 bytes for a fragment and zeroes its pointer fields. It then obtains size + extra +
    /// 1 four-byte entries at offset 12, size + 1 at offset 16, and, only when is_master is
    /// non-zero, size × 16 bytes at offset 20. Because the fields start zeroed, hhh10855 can
    /// release a partly built fragment after any failed request, and null is returned. A size of 5
    /// and an extra of 2 ask for 32 and 24 bytes, plus 80 for a master.
    /// </summary>
    internal static unsafe fragment_structure* hhh17233(hhh17010* domain, uint size, uint extra, int is_master)
    {
        fragment_structure* fragment = (fragment_structure*)hhh15446(48u);
        if (fragment == null)
        {
            return 0;
        }
        *(int*)fragment = 0;
        *(int*)((nint)fragment + 8) = domain;
        *(int*)((nint)fragment + 4) = (int)size;
        *(int*)((nint)fragment + 24) = 0;
        *(int*)((nint)fragment + 28) = 0;
        *(double*)((nint)fragment + 40) = -1d;
        *(int*)((nint)fragment + 32) = 0;
        *(int*)((nint)fragment + 12) = 0;
        *(int*)((nint)fragment + 16) = 0;
        *(int*)((nint)fragment + 20) = 0;
        void* masterData, positions;
        uint positionCount;
        void* indices;
        uint indexCount = extra + size + 1u;
        int indexBytes;
        if (indexCount > 1073741823u)
        {
            indexBytes = -1;
        }
        else
        {
            indexBytes = (int)indexCount << 2;
        }
        indices = hhh15446((uint)indexBytes);
        *(int*)((nint)fragment + 12) = (int)indices;
        if (indices != null)
        {
            positionCount = size + 1u;
            int positionBytes;
            if (positionCount > 1073741823u)
            {
                positionBytes = -1;
            }
            else
            {
                positionBytes = (int)positionCount << 2;
            }
            positions = hhh15446((uint)positionBytes);
            *(int*)((nint)fragment + 16) = (int)positions;
            if (positions != null)
            {
                if (is_master == 0)
                {
                    return fragment;
                }
                int masterBytes;
                // 268435455 is the largest size whose product with 16 fits in 32 bits. Above it
                // the request becomes uint.MaxValue.
                if (size > 268435455u)
                {
                    masterBytes = -1;
                }
                else
                {
                    masterBytes = (int)size * 16;
                }
                masterData = hhh15446((uint)masterBytes);
                *(int*)((nint)fragment + 20) = (int)masterData;
                if (masterData != null)
                {
                    return fragment;
                }
            }
        }
        hhh10855(fragment);
        return 0;
    }

    /// <summary>
    /// Frees the buffers at offsets 12, 16, 20, 28 and 32 and then the fragment itself. A null
    /// fragment does nothing, and zero fields go to free, which ignores null.
    /// </summary>
    internal static unsafe void hhh10855(fragment_structure* fragment)
    {
        if (fragment != null)
        {
            free(*(int*)((nint)fragment + 12));
            free(*(int*)((nint)fragment + 16));
            free(*(int*)((nint)fragment + 20));
            free(*(int*)((nint)fragment + 28));
            free(*(int*)((nint)fragment + 32));
            free((void*)fragment);
        }
    }

    /// <summary>
    /// Picks an entry from list L, linked through offset 12, among entries whose flag at offset 24
    /// is set, preferring the lowest cost at offset 16. If no entry is flagged, L itself is
    /// returned.
    /// </summary>
    internal static unsafe clique_info* csk(clique_info* L)
    {
        clique_info* best = L;
        while (best != null && *(int*)((nint)best + 24) == 0)
        {
            best = *(int*)((nint)best + 12);
        }
        if (best == null)
        {
            return L;
        }
        clique_info* scan;
        clique_info* candidate = *(int*)((nint)best + 12);
        while (candidate != null)
        {
            // The strict less-than keeps the earliest entry on ties: costs 3, 2, 2 pick the second
            // entry.
            if ((uint)(*(int*)((nint)candidate + 24)) > 0u && *(double*)((nint)candidate + 16) < *(double*)((nint)best + 16))
            {
                best = candidate;
            }
            candidate = *(int*)((nint)candidate + 12);
        }
        // If the cheapest entry has offset 28 clear, it is returned. Otherwise the whole list is
        // searched again for the cheapest flagged entry that csj accepts against L, which is null
        // if csj accepts none.
        if (*(int*)((nint)best + 28) == 0)
        {
            return best;
        }
        clique_info* chosen = 0;
        scan = L;
        while (scan != null)
        {
            if ((uint)(*(int*)((nint)scan + 24)) > 0u)
            {
                // The cost test runs before csj, so csj is called only for entries that would beat
                // the current choice.
                if (chosen == null || *(double*)((nint)scan + 16) < *(double*)((nint)chosen + 16))
                {
                    if (csj(scan, L) != 0)
                    {
                        chosen = scan;
                    }
                }
            }
            scan = *(int*)((nint)scan + 12);
        }
        return chosen;
    }

    /// <summary>
    /// Returns the lowest-cost entry of L whose first field gives size through csl and that csj
    /// accepts against L. Ties keep the earlier entry, and null is returned when no entry
    /// qualifies.
    /// </summary>
    internal static unsafe clique_info* csm(clique_info* L, uint size)
    {
        clique_info* current;
        clique_info* best = 0;
        current = L;
        while (current != null)
        {
            if (csl(*(int*)current) == size && csj(current, L) != 0)
            {
                if (best == null || *(double*)((nint)current + 16) < *(double*)((nint)best + 16))
                {
                    best = current;
                }
            }
            current = *(int*)((nint)current + 12);
        }
        return best;
    }

    /// <summary>
    /// Makes two passes over the cliques listed from domain offset 16. The first finds the largest
    /// css value, and the second passes each clique with that value to crp, which builds the result
    /// starting from null. An empty list returns null.
    /// </summary>
    internal static unsafe hhh14368* cst(hhh17010* domain)
    {
        hhh14368* clique, scan, result;
        uint largest = 0u;
        uint current;
        int first = *(int*)((nint)domain + 16);
        scan = first;
        while (scan != null)
        {
            current = css(scan);
            if (current > largest)
            {
                largest = current;
            }
            scan = *(int*)((nint)scan + 64);
        }
        result = 0;
        clique = first;
        while (clique != null)
        {
            if (css(clique) == largest)
            {
                result = crp(result, clique);
            }
            clique = *(int*)((nint)clique + 64);
        }
        return result;
    }

    internal static void csx()
    {
        amt = double.PositiveInfinity;
    }

    internal static void csy()
    {
        amv = amt;
    }

    /// <summary>
    /// Maps an index pair to a position that is the same for (i, j) and (j, i), using the larger
    /// index as the row: smaller + row × (row + 3) / 2 + 1. (0,0) gives 1, (1,0) gives 3, (1,1)
    /// gives 4, and (2,1) gives 7.
    /// </summary>
    internal static unsafe uint csz(hhh12146* table, uint i, uint j)
    {
        if (j > i)
        {
            return i + ((j + 3u) * j >> 1) + 1u;
        }
        return j + ((i + 3u) * i >> 1) + 1u;
    }

    internal static void cta()
    {
        amx = double.PositiveInfinity;
    }

    internal static void ctb()
    {
        amz = amx;
    }

    /// <summary>
    /// Counts how many of the table's doubles at offset 44, size at offset 32, are non-zero. An
    /// empty table gives 0.
    /// </summary>
    internal static unsafe uint ctc(hhh12146* table)
    {
        uint remaining, nonZero;
        double* cell = (double*)(*(int*)((nint)table + 44));
        nonZero = 0u;
        remaining = (uint)(*(int*)((nint)table + 32));
        while (remaining > 0u)
        {
            if (*cell != 0d)
            {
                nonZero = nonZero + 1u;
            }
            remaining = remaining - 1u;
            cell = (double*)((nint)cell + 8);
        }
        return nonZero;
    }

    /// <summary>
    /// For each table whose field at offset 16 is 3 and whose offset 12 is 0, and whose size is
    /// larger than the count in its arity_list entry, this builds a map from old cell positions to
    /// compacted ones. arity_list holds 8-byte entries indexed from 1 by the table's first field:
    /// the count comes first and the map pointer second.
    /// </summary>
    internal static unsafe hhh14831 ctd(hhh17010* domain, hhh7956* arity_list)
    {
        hhh12146* table = *(int*)((nint)domain + 24);
        while (table != null)
        {
            if (*(int*)((nint)table + 16) == 3 && *(int*)((nint)table + 12) == 0)
            {
                uint remaining;
                uint* map;
                uint nextIndex;
                double* cell;
                uint index;
                uint size = (uint)(*(int*)((nint)table + 32));
                if (size > (uint)(*(int*)(*(int*)table * 8 + (nint)arity_list - 8)))
                {
                    remaining = size;
                    cell = (double*)(*(int*)((nint)table + 44));
                    nextIndex = 0u;
                    int bytes;
                    if (remaining > 1073741823u)
                    {
                        bytes = -1;
                    }
                    else
                    {
                        bytes = (int)remaining << 2;
                    }
                    map = (uint*)hhh15446((uint)bytes);
                    *(int*)(*(int*)table * 8 + (nint)arity_list - 4) = (int)map;
                    if (map == null)
                    {
                        return hhh14815();
                    }
                    // Non-zero cells get consecutive new indices and zero cells get uint.MaxValue,
                    // so cells [0.5, 0, 0.2] give the map [0, uint.MaxValue, 1].
                    while (remaining > 0u)
                    {
                        if (*cell != 0d)
                        {
                            index = nextIndex;
                            nextIndex = nextIndex + 1u;
                        }
                        else
                        {
                            index = uint.MaxValue;
                        }
                        *(int*)map = (int)index;
                        remaining = remaining - 1u;
                        cell = (double*)((nint)cell + 8);
                        map = (uint*)((nint)map + 4);
                    }
                }
            }
            table = *(int*)((nint)table + 64);
        }
        return hhh5845((hhh14831)0);
    }

    /// <summary>
    /// Compacts the index array at control offset 44 in place, keeping one entry per non-zero cell
    /// of the table at control offset 8. It acts only when that table's size is larger than its
    /// arity_list count, the same test ctd uses. When the parent at control offset 16 has a map
    /// from ctd, each kept entry is translated through that map; otherwise the entry is kept
    /// unchanged.
    /// </summary>
    internal static unsafe void cth(hhh16573* control, hhh7956* arity_list)
    {
        uint remaining;
        uint* source, target;
        double* cell;
        hhh12146* table = *(int*)((nint)control + 8);
        uint bytes, capacity, mapAddress, size;
        hhh12146* parent = *(int*)((nint)control + 16);
        size = (uint)(*(int*)((nint)table + 32));
        if ((uint)(*(int*)(*(int*)table * 8 + (nint)arity_list - 8)) < size)
        {
            remaining = size;
            cell = (double*)(*(int*)((nint)table + 44));
            source = (uint*)(*(int*)((nint)control + 44));
            target = source;
            mapAddress = 0u;
            if (parent != null)
            {
                mapAddress = (uint)(*(int*)(*(int*)parent * 8 + (nint)arity_list - 4));
            }
            if (mapAddress != 0u)
            {
                uint* map = (uint*)mapAddress;
                while (remaining > 0u)
                {
                    if (*cell != 0d)
                    {
                        *(int*)target = *(int*)(*(int*)source * 4 + (nint)map);
                        target = (uint*)((nint)target + 4);
                    }
                    remaining = remaining - 1u;
                    cell = (double*)((nint)cell + 8);
                    source = (uint*)((nint)source + 4);
                }
            }
            else
            {
                while (remaining > 0u)
                {
                    if (*cell != 0d)
                    {
                        *(int*)target = *(int*)source;
                        target = (uint*)((nint)target + 4);
                    }
                    remaining = remaining - 1u;
                    cell = (double*)((nint)cell + 8);
                    source = (uint*)((nint)source + 4);
                }
            }
            // The array and the new count × 4 bytes are then passed to hhh15936, with the byte
            // count held at uint.MaxValue on overflow, and the returned pointer replaces the old
            // one.
            capacity = (uint)(*(int*)(*(int*)table * 8 + (nint)arity_list - 8));
            if (capacity > 1073741823u)
            {
                bytes = uint.MaxValue;
            }
            else
            {
                bytes = capacity << 2;
            }
            *(int*)((nint)control + 44) = hhh15936(*(int*)((nint)control + 44), bytes);
        }
    }

    /// <summary>
    /// Resizes the table's buffers through hhh15936 to the count in its arity_list entry. The
    /// buffer at offset 44 gets count × 8 bytes, and when offset 28 is non-zero the buffer at
    /// offset 48 gets width (offset 36) × count × 8 bytes. The count is then recorded as the
    /// table's size at offset 32.
    /// </summary>
    internal static unsafe void ctj(hhh12146* table, hhh7956* arity_list)
    {
        uint capacity = (uint)(*(int*)(*(int*)table * 8 + (nint)arity_list - 8));
        uint extraBytes, cells, bytes;
        if (capacity > 536870911u)
        {
            bytes = uint.MaxValue;
        }
        else
        {
            bytes = capacity << 3;
        }
        *(int*)((nint)table + 44) = hhh15936(*(int*)((nint)table + 44), bytes);
        if ((uint)(*(int*)((nint)table + 28)) > 0u)
        {
            cells = (uint)(*(int*)((nint)table + 36)) * capacity;
            if (cells > 536870911u)
            {
                extraBytes = uint.MaxValue;
            }
            else
            {
                extraBytes = cells << 3;
            }
            *(int*)((nint)table + 48) = hhh15936(*(int*)((nint)table + 48), extraBytes);
        }
        *(int*)((nint)table + 32) = (int)capacity;
    }

    internal static void ctl()
    {
        anb = double.PositiveInfinity;
    }
}
