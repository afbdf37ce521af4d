/*
 * Static unsafe helpers over raw pointer structures: null-guarded getters and setters for cliques,
 * domains, nodes and models, utilities for linked lists and null-terminated pointer arrays,
 * checked multiplication, string hashing, a gzip-style stream layer built on zlib, and binary
 * readers that can byte-swap items. Many accessors turn their argument checks into a 0/1 flag,
 * pass it to hhh5845, and return a sentinel such as null, -1, uint.MaxValue, 34 or 1 when that
 * call gives nonzero. The Initialize methods come in pairs: the first sets a field to positive
 * infinity and the second copies it, so each pair must run in that order. Edge arrays must be
 * grown with GrowEdges before AppendEdge writes into them. gzwrite and FlushStream share a
 * 16384-byte output buffer, which gzclose drains before it writes the trailer and releases the
 * stream through DestroyStream.
 */
using System;

internal unsafe partial class Module1
{
    internal static void InitializeBda()
    {
        bda = double.PositiveInfinity;
    }

    /// <summary>
    /// Copies bda, so InitializeBda must run first; if it runs later, bdc keeps whatever bda held
    /// before rather than positive infinity. Every later Initialize method that assigns one field
    /// from another depends on its partner in the same way.
    /// </summary>
    internal static void InitializeBdc()
    {
        bdc = bda;
    }

    internal static void InitializeBde()
    {
        bde = double.PositiveInfinity;
    }

    internal static void InitializeBdg()
    {
        bdg = bde;
    }

    internal static hhh9369* CliqueGetMembers(hhh14368* clique)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)clique != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return null;
        }
        return ((hhh9369*)clique->@base);
    }

    internal static void InitializeBdi()
    {
        bdi = double.PositiveInfinity;
    }

    internal static void InitializeBdk()
    {
        bdk = bdi;
    }

    internal static void InitializeBdm()
    {
        bdm = double.PositiveInfinity;
    }

    internal static void InitializeBdo()
    {
        bdo = bdm;
    }

    internal static void InitializeBdq()
    {
        bdq = double.PositiveInfinity;
    }

    internal static void InitializeBds()
    {
        bds = bdq;
    }

    internal static void InitializeBdu()
    {
        bdu = double.PositiveInfinity;
    }

    internal static void InitializeBdw()
    {
        bdw = bdu;
    }

    /// <summary>
    /// Returns -1 through the same hhh5845 guard. Otherwise it walks the singly linked neighbor
    /// chain and counts its entries.
    /// </summary>
    internal static int CliqueGetNeighborCount(hhh14368* clique)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)clique != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return -1;
        }
        var temp_pointer = clique->neighbor;
        uint count;
        count = 0U;
        // An empty chain skips the loop and yields 0. A chain of three entries gives 3, because
        // the loop stops when the third entry's next is null.
        if (temp_pointer != null)
        {
            while (true)
            {
                count = count + 1;
                temp_pointer = temp_pointer->@next;
                if ((IntPtr)temp_pointer == IntPtr.Zero ? true : false)
                {
                    break;
                }
            }
        }
        return (int)count;
    }

    internal static void InitializeBdy()
    {
        bdy = double.PositiveInfinity;
    }

    internal static void InitializeBea()
    {
        bea = bdy;
    }

    internal static void InitializeBec()
    {
        bec = double.PositiveInfinity;
    }

    internal static void InitializeBee()
    {
        bee = bec;
    }

    internal static void InitializeBeg()
    {
        beg = double.PositiveInfinity;
    }

    internal static void InitializeBei()
    {
        bei = beg;
    }

    internal static void InitializeBek()
    {
        bek = double.PositiveInfinity;
    }

    internal static void InitializeBem()
    {
        bem = bek;
    }

    internal static sbyte* DomainGetPath(hhh17010* domain)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)domain != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return null;
        }
        return domain->path;
    }

    internal static void InitializeBeo()
    {
        beo = double.PositiveInfinity;
    }

    internal static void InitializeBeq()
    {
        beq = beo;
    }

    internal static void InitializeBes()
    {
        bes = double.PositiveInfinity;
    }

    internal static void InitializeBeu()
    {
        beu = bes;
    }

    /// <summary>
    /// Linear search that stops at the first entry for which hhh9406 returns nonzero. The node
    /// pointer is not checked, and a null list returns 0 at once.
    /// </summary>
    internal static int ListContainsNode(hhh8851* node, hhh12146* list)
    {
        hhh12146* temp_pointer;
        temp_pointer = list;
        while (temp_pointer != null)
        {
            if (((int)hhh9406(node, temp_pointer->node)) != 0)
            {
                return 1;
            }
            temp_pointer = temp_pointer->@next;
        }
        return 0;
    }

    internal static void InitializeBew()
    {
        bew = double.PositiveInfinity;
    }

    internal static void InitializeBey()
    {
        bey = bew;
    }

    internal static hhh15505* NodeGetModel(hhh8851* node)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return null;
        }
        return node->model;
    }

    internal static hhh8851** ModelGetNodes(hhh15505* model)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)model != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return null;
        }
        return ((hhh8851**)model->@base);
    }

    /// <summary>
    /// Returns uint.MaxValue in two cases: when the model is null, and when hhh16427 reports
    /// nonzero for the model. Only after both checks pass is size read and narrowed to uint.
    /// </summary>
    internal static uint ModelGetSize(hhh15505* model)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)model != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return uint.MaxValue;
        }
        if ((int)hhh16427(model) != 0)
        {
            return uint.MaxValue;
        }
        return (uint)model->size;
    }

    internal static void InitializeBfa()
    {
        bfa = double.PositiveInfinity;
    }

    internal static void InitializeBfc()
    {
        bfc = bfa;
    }

    internal static void InitializeBfe()
    {
        bfe = double.PositiveInfinity;
    }

    internal static void InitializeBfg()
    {
        bfg = bfe;
    }

    /// <summary>
    /// Even numbers are prime only when equal to 2. Odd numbers are tried against the odd divisors
    /// from 3 up to the truncated square root. For n = 15 the limit is 3 and 15 % 3 == 0, so the
    /// result is 0. For n = 13 the only trial is 13 % 3 = 1, so the result is 1.
    /// </summary>
    internal static int IsPrime(uint n)
    {
        if ((n & 1U) != 0)
        {
            for (uint i = 3U, limit = (uint)sqrt(n); i <= limit; i += 2U)
            {
                if (n % i == 0)
                {
                    return 0;
                }
            }
        }
        else
        {
            return n == 2U ? 1 : 0;
        }
        return 1;
    }

    /// <summary>
    /// Shift-and-add hash that is reduced modulo hash_size after each character, so the key always
    /// stays below hash_size, and hash_size must be nonzero. For "ab" with hash_size 100, 'a' gives
    /// 97, then (97*2 + 98) % 100 = 92. An empty string hashes to 0.
    /// </summary>
    internal static uint HashString(sbyte* s, uint hash_size)
    {
        sbyte c;
        uint key;
        key = 0U;
        if ((c = *s) != 0)
        {
            do
            {
                // The character is cast to byte, so bytes above 127 add 128 to 255 instead of a
                // negative value.
                key = (key * 2U + (byte)c) % hash_size;
                s = (sbyte*)((IntPtr)s + 1);
            } while ((c = *s) != 0);
        }
        return key;
    }

    /// <summary>
    /// Passes the class pointer, cast to a domain pointer, to hhh15019, and returns whatever that
    /// call finds for the name.
    /// </summary>
    internal static hhh8851* ClassGetNodeByName(hhh14451* w_class, sbyte* name)
    {
        return hhh15019((hhh17010*)w_class, name);
    }

    internal static void InitializeBfi()
    {
        bfi = double.PositiveInfinity;
    }

    internal static void InitializeBfk()
    {
        bfk = bfi;
    }

    internal static hhh13137 NodeGetCategory(hhh8851* node)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return (hhh13137)(-1);
        }
        return (hhh13137)node->category;
    }

    internal static void InitializeBfs()
    {
        bfs = double.PositiveInfinity;
    }

    internal static void InitializeBfu()
    {
        bfu = bfs;
    }

    internal static void InitializeBfw()
    {
        bfw = double.PositiveInfinity;
    }

    internal static void InitializeBfy()
    {
        bfy = bfw;
    }

    /// <summary>
    /// Returns subtype 34 when the node is null or its kind is nonzero. Only kind-0 nodes have
    /// their stored subtype read.
    /// </summary>
    internal static hhh9736 NodeGetSubtype(hhh8851* node)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) || node->kind != 0 ? 1 : 0)) != 0)
        {
            return (hhh9736)34;
        }
        return (hhh9736)node->subtype;
    }

    internal static void InitializeBga()
    {
        bga = double.PositiveInfinity;
    }

    internal static void InitializeBgc()
    {
        bgc = bga;
    }

    /// <summary>
    /// Recursive size estimate. A domain with a null-terminated subdomains array returns the
    /// product of its children's sizes. Any other domain returns the product of number_of_states
    /// over its node list. Every failure returns -1.
    /// </summary>
    internal static double DomainGetTotalSize(hhh17010* domain)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)domain != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return -1;
        }
        var sub = domain->subdomains;
        if (sub != null)
        {
            double product;
            double value;
            product = 1;
            hhh17010* s;
            if ((s = *sub) != null)
            {
                while (true)
                {
                    value = DomainGetTotalSize(s);
                    // A negative child result ends the loop, and control falls through to return
                    // -1, so one failing subdomain fails the whole product. With children of sizes
                    // 4 and 6 the result is 24; an empty array returns 1.
                    if (value < 0)
                    {
                        break;
                    }
                    product = value * product;
                    sub++;
                    if ((s = *sub) == null)
                    {
                        return product;
                    }
                }
            }
            else
            {
                return product;
            }
            return -1;
        }
        // A domain with no junction trees returns -1 when hhh5845 gives nonzero for code 17.
        if (domain->junction_trees == null && (int)hhh5845((hhh14831)17) != 0)
        {
            return -1;
        }
        // Any node of kind 10 sends code 21 to hhh5845, and the method fails with -1 when that
        // call gives nonzero.
        for (var u = domain->nodes; u != null; u = u->next)
        {
            if (u->kind == 10)
            {
                if ((int)hhh5845((hhh14831)21) != 0)
                {
                    return -1;
                }
            }
        }
        // The product starts from the first node's state count, so the node list is read without a
        // null check. For nodes with 2, 3 and 4 states the result is 24.
        var temp_pointer = domain->nodes;
        var size = temp_pointer->number_of_states;
        for (temp_pointer = temp_pointer->next; temp_pointer != null; temp_pointer = temp_pointer->next)
        {
            size *= temp_pointer->number_of_states;
        }
        return size;
    }

    /// <summary>
    /// Same structure as DomainGetTotalSize, with two differences: subdomain results are added
    /// rather than multiplied, and each node contributes its table_size. Failures here return 1
    /// instead of -1, and an empty subdomain array gives 0.
    /// </summary>
    internal static double DomainGetSizeSum(hhh17010* domain)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)domain != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return 1;
        }
        var sub = domain->subdomains;
        if (sub != null)
        {
            double sum;
            double value;
            sum = 0;
            hhh17010* s;
            if ((s = *sub) != null)
            {
                while (true)
                {
                    value = DomainGetSizeSum(s);
                    // A child's failure is found by checking hhh14815() after the recursive call,
                    // not by its return value, because 1 can also be a valid sum.
                    if ((int)hhh14815() != 0)
                    {
                        break;
                    }
                    sum = value + sum;
                    sub++;
                    if ((s = *sub) == null)
                    {
                        return sum;
                    }
                }
            }
            else
            {
                return sum;
            }
            return 1;
        }
        if (domain->junction_trees == null && (int)hhh5845((hhh14831)17) != 0)
        {
            return 1;
        }
        for (var u = domain->nodes; u != null; u = u->next)
        {
            if (u->kind == 10)
            {
                if ((int)hhh5845((hhh14831)21) != 0)
                {
                    return 1;
                }
            }
        }
        var temp_pointer = domain->nodes;
        var size = temp_pointer->table_size;
        for (temp_pointer = temp_pointer->next; temp_pointer != null; temp_pointer = temp_pointer->next)
        {
            size += temp_pointer->table_size;
        }
        return size;
    }

    internal static void InitializeBge()
    {
        bge = double.PositiveInfinity;
    }

    internal static void InitializeBgg()
    {
        bgg = bge;
    }

    /// <summary>
    /// Returns -1 when the node is null or its kind is nonzero; otherwise returns the stored label
    /// count as an int.
    /// </summary>
    internal static int NodeGetLabelCount(hhh8851* node)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) || node->kind != 0 ? 1 : 0)) != 0)
        {
            return -1;
        }
        return (int)node->number_of_labels;
    }

    internal static void InitializeBgi()
    {
        bgi = double.PositiveInfinity;
    }

    internal static void InitializeBgk()
    {
        bgk = bgi;
    }

    internal static void InitializeBgm()
    {
        bgm = double.PositiveInfinity;
    }

    internal static void InitializeBgo()
    {
        bgo = bgm;
    }

    /// <summary>
    /// Builds the child array on first use with hhh12067 and caches it in node-&gt;children, so
    /// later calls return the same pointer. If hhh12067 returns null, null is stored, and the next
    /// call tries to build it again.
    /// </summary>
    internal static hhh8851** NodeGetChildren(hhh8851* node)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return null;
        }
        var temp_pointer = node->children;
        if (temp_pointer == null)
        {
            temp_pointer = hhh12067();
            node->children = temp_pointer;
        }
        return temp_pointer;
    }

    internal static void InitializeBgq()
    {
        bgq = double.PositiveInfinity;
    }

    internal static void InitializeBgs()
    {
        bgs = bgq;
    }

    internal static hhh8851** NodeGetChildNames(hhh8851* node)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return null;
        }
        return node->childNames;
    }

    internal static void InitializeBgu()
    {
        bgu = double.PositiveInfinity;
    }

    internal static void InitializeBgw()
    {
        bgw = bgu;
    }

    /// <summary>
    /// Compares the label with every state label from hhh6221 and returns the index only if exactly
    /// one label matches. It returns -1 when there is no match and also when there is a duplicate.
    /// For labels {"a","b","a"} and "a", index 0 is recorded first, and the second hit at index 2
    /// returns -1.
    /// </summary>
    internal static int FindLabelIndex(hhh8851* node, sbyte* label)
    {
        uint u;
        int r;
        r = -1;
        u = 0U;
        var count = node->number_of_labels;
        if (0 < count)
        {
            do
            {
                if (strcmp(hhh6221(node, u), label) == 0)
                {
                    if (r >= 0)
                    {
                        return -1;
                    }
                    r = (int)u;
                }
                u++;
            } while (u < count);
        }
        return r;
    }

    /// <summary>
    /// Rejects a null node, a nonzero kind, or a null label before the search, because
    /// FindLabelIndex itself reads node fields without checking.
    /// </summary>
    internal static int NodeGetStateIndexFromLabel(hhh8851* node, sbyte* label)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) || node->kind != 0 || ((IntPtr)label != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return -1;
        }
        return FindLabelIndex(node, label);
    }

    internal static void InitializeBgy()
    {
        bgy = double.PositiveInfinity;
    }

    internal static void InitializeBha()
    {
        bha = bgy;
    }

    /// <summary>
    /// The index must be below number_of_labels; an index equal to the count is already rejected,
    /// and the result is null.
    /// </summary>
    internal static sbyte* NodeGetStateLabel(hhh8851* node, uint s)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) || node->kind != 0 || s >= node->number_of_labels ? 1 : 0)) != 0)
        {
            return null;
        }
        return hhh6221(node, s);
    }

    internal static void InitializeBhc()
    {
        bhc = double.PositiveInfinity;
    }

    internal static void InitializeBhe()
    {
        bhe = bhc;
    }

    internal static hhh14831 DomainSetWindowSize(hhh17010* domain, uint w, uint h)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)domain != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return (hhh14831)1;
        }
        domain->win_width = (int)w;
        domain->win_height = (int)h;
        return (hhh14831)0;
    }

    /// <summary>
    /// w and h must be two different non-null pointers. Passing the same pointer for both fails
    /// with 1 instead of having the height overwrite the width.
    /// </summary>
    internal static hhh14831 DomainGetWindowSize(hhh17010* domain, uint* w, uint* h)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)domain != IntPtr.Zero ? false : true) || ((IntPtr)w != IntPtr.Zero ? false : true) || ((IntPtr)h != IntPtr.Zero ? false : true) || (IntPtr)w == (IntPtr)h ? 1 : 0)) != 0)
        {
            return (hhh14831)1;
        }
        *w = (uint)domain->win_width;
        *h = (uint)domain->win_height;
        return (hhh14831)0;
    }

    /// <summary>
    /// The new label is copied with hhh13183 before the old one is freed. If the copy fails, the
    /// node keeps its current label and the code from hhh14815() is returned.
    /// </summary>
    internal static hhh14831 NodeSetLabel(hhh8851* node, sbyte* label)
    {
        sbyte* temp_pointer;
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) || ((IntPtr)label != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return (hhh14831)1;
        }
        if ((temp_pointer = hhh13183(label)) == null)
        {
            return hhh14815();
        }
        free(node->label);
        node->label = temp_pointer;
        return (hhh14831)0;
    }

    /// <summary>
    /// Same rule as DomainGetWindowSize: x and y must be distinct and non-null, or 1 is returned
    /// and nothing is written.
    /// </summary>
    internal static hhh14831 NodeGetPosition(hhh8851* node, int* x, int* y)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) || ((IntPtr)x != IntPtr.Zero ? false : true) || ((IntPtr)y != IntPtr.Zero ? false : true) || (IntPtr)x == (IntPtr)y ? 1 : 0)) != 0)
        {
            return (hhh14831)1;
        }
        *x = node->x_position;
        *y = node->y_position;
        return (hhh14831)0;
    }

    internal static hhh14831 NodeSetPosition(hhh8851* node, int x, int y)
    {
        if ((int)hhh5845((hhh14831)(((IntPtr)node != IntPtr.Zero ? false : true) ? 1 : 0)) != 0)
        {
            return (hhh14831)1;
        }
        node->x_position = x;
        node->y_position = y;
        return (hhh14831)0;
    }

    internal static void InitializeBhg()
    {
        bhg = double.PositiveInfinity;
    }

    internal static void InitializeBhi()
    {
        bhi = bhg;
    }

    /// <summary>
    /// Counts the entries before the first null slot of a null-terminated array. A null array, or
    /// one whose first slot is null, gives 0.
    /// </summary>
    internal static uint CountEdges(hhh15543** edges)
    {
        uint r = 0;
        if (edges == null ? false : edges[0] != null)
        {
            do
            {
                r++;
            } while (edges[r] != null);
        }
        return r;
    }

    /// <summary>
    /// Reallocates the array that *edges points to through hhh10158, with room for count + 2
    /// pointers: the existing entries, one new entry and the null terminator. With 3 entries and
    /// 8-byte pointers it asks for 40 bytes, or 5 slots.
    /// </summary>
    internal static hhh14831 GrowEdges(void** edges)
    {
        void* temp_pointer;
        uint size;
        var count = CountEdges((hhh15543**)*edges);
        // If (count + 2) times the pointer size would not fit in a uint, the request is clamped to
        // uint.MaxValue rather than letting the size wrap to a small value.
        if (((count) + 2) > (uint.MaxValue / (uint)sizeof(void*)))
        {
            size = uint.MaxValue;
        }
        else
        {
            size = (uint)((count + 2) * (uint)sizeof(void*));
        }
        if ((temp_pointer = hhh10158(((hhh15543**)(*edges)), size)) == null)
        {
            return hhh14815();
        }
        ((hhh15543**)temp_pointer)[count] = null;
        edges[0] = temp_pointer;
        return (hhh14831)0;
    }

    /// <summary>
    /// Writes the edge at the current terminator and a new null after it, without checking
    /// capacity. GrowEdges must have made room for both slots first.
    /// </summary>
    internal static void AppendEdge(hhh15543** edges, hhh15543* edge)
    {
        uint index;
        index = CountEdges(edges);
        edges[index] = edge;
        edges[index + 1] = null;
    }

    /// <summary>
    /// Frees every entry of the null-terminated sub_graphs array, then the array itself, and clears
    /// the pointer. The size counters are reset even when there was no array, and a null graph is
    /// ignored.
    /// </summary>
    internal static void GraphFreeSubGraphs(hhh11046* graph)
    {
        if ((IntPtr)graph != IntPtr.Zero)
        {
            var temp_pointer = graph->sub_graphs;
            if (temp_pointer != null)
            {
                var temp_pointer2 = temp_pointer;
                var temp_pointer3 = temp_pointer2[0];
                if (temp_pointer3 != null)
                {
                    do
                    {
                        free(temp_pointer3);
                        temp_pointer2++;
                        temp_pointer3 = temp_pointer2[0];
                    } while (temp_pointer3 != null);
                }
                temp_pointer = graph->sub_graphs;
                if (temp_pointer != null)
                {
                    free(temp_pointer);
                    graph->sub_graphs = null;
                }
            }
            graph->largest_sub_graph = 0;
            graph->number_of_subGraphs = 0;
        }
    }

    /// <summary>
    /// Forwards the path and mode to dhs, with -1 and 0 as its remaining arguments.
    /// </summary>
    internal static void* gzopen(sbyte* path, sbyte* mode)
    {
        return dhs((sbyte*)path, (sbyte*)mode, (int)-1, 0);
    }

    /// <summary>
    /// Tears down a stream and returns -2 for null, otherwise a zlib status. The stream is cast
    /// straight to z_stream_s, which needs stream to be the first field of gz_stream.
    /// </summary>
    internal static int DestroyStream(gz_stream* s)
    {
        var r = 0;
        if ((IntPtr)s == IntPtr.Zero)
        {
            return (int)-2;
        }
        if (s->msg != null)
        {
            free(s->msg);
        }
        if (s->stream.state != null)
        {
            // Mode 119 streams are closed with deflateEnd and mode 114 streams with inflateEnd.
            // Any other mode, or a stream with no zlib state, skips this step.
            switch (s->mode)
            {
            case 119:
                r = deflateEnd((z_stream_s*)s);
                break;
            case 114:
                r = inflateEnd((z_stream_s*)s);
                break;
            default:
                break;
            }
        }
        if (s->file != null)
        {
            // A failed fclose sets the result to -1 unless errno is 29.
            if (fclose(s->file) != 0)
            {
                if (*_errno() != 29)
                {
                    r = -1;
                }
            }
        }
        // A negative stored z_err overrides every earlier result, so an earlier stream error is
        // what the caller sees.
        if (s->z_err < 0)
        {
            r = s->z_err;
        }
        if (s->inbuf != null)
        {
            free(s->inbuf);
        }
        if (s->outbuf != null)
        {
            free(s->outbuf);
        }
        if (s->path != null)
        {
            free(s->path);
        }
        free(s);
        return r;
    }

    /// <summary>
    /// Compresses len bytes from buf into the stream's output buffer, writing the buffer to the
    /// file each time it fills. Returns the number of input bytes deflate consumed, or -2 for a
    /// null stream or one whose mode is not 119.
    /// </summary>
    internal static int gzwrite(void* file, void* buf, uint len)
    {
        var s = (gz_stream*)file;
        if ((IntPtr)s == IntPtr.Zero || s->mode != 119)
        {
            return (int)-2;
        }
        s->stream.next_in = (byte*)buf;
        s->stream.avail_in = len;
        while (s->stream.avail_in != 0U)
        {
            // A full buffer is written as one 16384-byte block. A short fwrite sets z_err to -1
            // and stops, leaving the rest of the input unconsumed.
            if (s->stream.avail_out == 0U)
            {
                s->stream.next_out = s->outbuf;
                if (fwrite(s->outbuf, 1U, 16384U, s->file) != 16384U)
                {
                    s->z_err = -1;
                    break;
                }
                s->stream.avail_out = 16384U;
            }
            // Adding the available counts before deflate and subtracting them after grows @in by
            // the bytes consumed and @out by the bytes produced. If avail_in drops from 100 to 40,
            // @in rises by 60.
            s->@in += s->stream.avail_in;
            s->@out += s->stream.avail_out;
            s->z_err = deflate((z_stream_s*)s, 0);
            s->@in -= s->stream.avail_in;
            s->@out -= s->stream.avail_out;
            if (s->z_err != 0)
            {
                break;
            }
        }
        s->crc = crc32(s->crc, (byte*)buf, len);
        return (int)(len - s->stream.avail_in);
    }

    /// <summary>
    /// Writes pending output and calls deflate with the given flush value until deflate leaves
    /// space in the buffer or reports stream end. One more pass then writes what that last call
    /// produced. Returns 0 on stream end, otherwise the zlib status; a failed write returns -1.
    /// </summary>
    internal static int FlushStream(void* file, int flush)
    {
        var s = (gz_stream*)file;
        uint size;
        var done = 0;
        if ((IntPtr)s == IntPtr.Zero || s->mode != 119)
        {
            return (int)-2;
        }
        s->stream.avail_in = 0U;
        while (true)
        {
            size = 16384U - s->stream.avail_out;
            if (size != 0U)
            {
                if (fwrite(s->outbuf, 1U, size, s->file) != size)
                {
                    s->z_err = -1;
                    return -1;
                }
                s->stream.next_out = s->outbuf;
                s->stream.avail_out = 16384U;
            }
            if (done != 0)
            {
                break;
            }
            s->@out += s->stream.avail_out;
            s->z_err = deflate((z_stream_s*)s, flush);
            s->@out -= s->stream.avail_out;
            // A buffer error from deflate when nothing was pending means there was nothing left to
            // flush, so it is cleared to 0 instead of ending the flush as a failure.
            if (size == 0U && s->z_err == -5)
            {
                s->z_err = 0;
            }
            done = (s->stream.avail_out != 0U || s->z_err == 1) ? 1 : 0;
            if (s->z_err != 0 && s->z_err != 1)
            {
                break;
            }
        }
        return s->z_err == 1 ? 0 : s->z_err;
    }

    /// <summary>
    /// Reads four bytes with dht, least significant first, and weights them by 1, 256, 65536 and
    /// 16777216. Only the fourth read is checked for -1; if it fails, z_err is set to -3.
    /// </summary>
    internal static uint ReadLong(gz_stream* s)
    {
        uint val;
        val = (uint)dht(s);
        val = (uint)(dht(s) * 256) + val;
        val = (uint)(dht(s) * 65536) + val;
        int c;
        if ((c = dht(s)) == -1)
        {
            s->z_err = -3;
        }
        return (uint)(c * 16777216) + val;
    }

    /// <summary>
    /// For mode 119 streams, finishes compression with flush value 4 (Z_FINISH) and then writes the
    /// CRC and the input byte count, four bytes each with the least significant byte first. If the
    /// flush fails, the trailer is skipped. Every path ends in DestroyStream, which frees the
    /// stream.
    /// </summary>
    internal static int gzclose(void* file)
    {
        var s = (gz_stream*)file;
        if ((IntPtr)s == IntPtr.Zero)
        {
            return (int)-2;
        }
        if (s->mode == 119)
        {
            if (FlushStream(file, 4) != 0)
            {
                return DestroyStream(s);
            }
            uint value = s->crc;
            uint count = 4U;
            do
            {
                fputc((int)value & 255, s->file);
                value >>= 8;
                count = count - 1U;
            } while (count > 0U);
            value = s->@in;
            count = 4U;
            do
            {
                fputc((int)value & 255, s->file);
                value >>= 8;
                count = count - 1U;
            } while (count > 0U);
        }
        return DestroyStream(s);
    }

    internal static void InitializeBhn()
    {
        bhn = double.PositiveInfinity;
    }

    internal static void InitializeBhp()
    {
        bhp = bhn;
    }

    /// <summary>
    /// Same shift-and-add hash as HashString: each character is added after doubling, and the key
    /// is kept below hash_size. hash_size must be nonzero.
    /// </summary>
    internal static uint HashName(sbyte* s, uint hash_size)
    {
        sbyte c;
        uint r;
        r = 0U;
        if ((c = *s) != 0)
        {
            do
            {
                r = (r * 2U + (byte)c) % hash_size;
                s = (sbyte*)((IntPtr)s + 1);
            } while ((c = *s) != 0);
        }
        return r;
    }

    /// <summary>
    /// tables holds n_tables linked lists. Each list is freed entry by entry, then the array is
    /// freed and the count is reset to 0. The count is reset only when an array existed.
    /// </summary>
    internal static void DomainFreeTables(hhh17010* domain)
    {
        if ((IntPtr)domain != IntPtr.Zero)
        {
            var temp_pointer = domain->tables;
            if (temp_pointer != null)
            {
                uint count;
                hhh10444** p;
                var temp_pointer2 = temp_pointer;
                p = temp_pointer2;
                count = (uint)domain->n_tables;
                if (count > 0U)
                {
                    do
                    {
                        var temp_pointer3 = p[0];
                        if (temp_pointer3 != null)
                        {
                            do
                            {
                                // The next pointer is read before the current entry is freed,
                                // because it cannot be read from freed memory.
                                var temp_pointer4 = temp_pointer3;
                                temp_pointer3 = temp_pointer3->next;
                                free(temp_pointer4);
                            } while (temp_pointer3 != null);
                        }
                        count = count - 1U;
                        p++;
                    } while (count > 0U);
                }
                temp_pointer = domain->tables;
                if (temp_pointer != null)
                {
                    free(temp_pointer);
                    domain->tables = null;
                }
                domain->n_tables = 0;
            }
        }
    }

    internal static void InitializeBhs()
    {
        bhs = double.PositiveInfinity;
    }

    internal static void InitializeBhu()
    {
        bhu = bhs;
    }

    /// <summary>
    /// Returns s1 * s2, or uint.MaxValue when the product would exceed a uint. For 65536 * 65536
    /// the bound uint.MaxValue / 65536 is 65535, so the result is uint.MaxValue. A zero s1 gives 0.
    /// </summary>
    internal static uint MultiplySizes(uint s1, uint s2)
    {
        long r;
        if (s1 != 0U && s2 > (uint.MaxValue / (checked((ulong)s1))))
        {
            r = -1;
        }
        else
        {
            r = (long)(s1 * s2);
        }
        return (uint)r;
    }

    /// <summary>
    /// Reads count items of size bytes from the compressed file. The read is done in chunks because
    /// gzread takes and returns int-sized counts. When P-&gt;swapping is set, the byte order of
    /// each 2-, 4- or 8-byte item is reversed in place; single bytes are left as they are.
    /// </summary>
    internal static hhh14831 ReadItems(hhh17335* P, void* address, uint size, uint count)
    {
        if (count > 0U)
        {
            var remaining = size * count;
            var position = (sbyte*)address;
            // Each chunk is at most int.MaxValue bytes. A chunk that reads short returns code 2
            // through hhh5845, and the buffer is left partly filled.
            while (remaining > 2147483647U)
            {
                if (gzread(((void*)P->file), (void*)position, 2147483647U) != int.MaxValue)
                {
                    return hhh5845((hhh14831)2);
                }
                remaining -= 2147483647U;
                position += int.MaxValue;
            }
            if (gzread(((void*)P->file), (void*)position, remaining) != (int)remaining)
            {
                return hhh5845((hhh14831)2);
            }
            if (P->swapping != 0)
            {
                var bytes = (sbyte*)address;
                sbyte temp;
                switch (size)
                {
                case 1U:
                    break;
                case 2U:
                    do
                    {
                        temp = bytes[0];
                        bytes[0] = bytes[1];
                        bytes[1] = temp;
                        count = count - 1U;
                        bytes += 2;
                    } while (count > 0U);
                    break;
                case 4U:
                    // Reverses each 4-byte item, for example bytes 01 02 03 04 become 04 03 02 01.
                    do
                    {
                        temp = bytes[0];
                        bytes[0] = bytes[3];
                        bytes[3] = temp;
                        temp = bytes[1];
                        bytes[1] = bytes[2];
                        bytes[2] = temp;
                        count = count - 1U;
                        bytes += 4;
                    } while (count > 0U);
                    break;
                case 8U:
                    do
                    {
                        temp = bytes[0];
                        bytes[0] = bytes[7];
                        bytes[7] = temp;
                        temp = bytes[1];
                        bytes[1] = bytes[6];
                        bytes[6] = temp;
                        temp = bytes[2];
                        bytes[2] = bytes[5];
                        bytes[5] = temp;
                        temp = bytes[3];
                        bytes[3] = bytes[4];
                        bytes[4] = temp;
                        count = count - 1U;
                        bytes += 8;
                    } while (count > 0U);
                    break;
                // Other item sizes fail with code 47, but only after the data has already been
                // read into the buffer.
                default:
                    return hhh5845((hhh14831)47);
                }
            }
        }
        return hhh5845((hhh14831)0);
    }

    /// <summary>
    /// Stores the character in *c before checking it. -1 gives code 2, values 0 to 255 give 0, and
    /// anything else gives 16.
    /// </summary>
    internal static hhh14831 ReadCharacter(hhh17335* P, int* c)
    {
        var character = gzgetc(((void*)P->file));
        *c = character;
        if (character == -1)
        {
            return hhh5845((hhh14831)2);
        }
        if (character >= 0 ? character <= 255 : false)
        {
            return hhh5845((hhh14831)0);
        }
        return hhh5845((hhh14831)16);
    }

    /// <summary>
    /// Reads the first list and then the middle list with dih, stopping at the first failure and
    /// returning hhh14815().
    /// </summary>
    internal static hhh14831 ReadTableLists(hhh17335* P, hhh13472* T)
    {
        if ((int)dih((hhh17335*)P, (hhh12146**)(&T->first)) != 0)
        {
            return hhh14815();
        }
        if ((int)dih((hhh17335*)P, (hhh12146**)(&T->middle)) != 0)
        {
            return hhh14815();
        }
        return (hhh14831)0;
    }

    /// <summary>
    /// Reverses the list in place by pointing each next back at the previous entry, and returns the
    /// new head. A→B→C becomes C→B→A with C returned; a null list returns null.
    /// </summary>
    internal static hhh6896* ReverseList(hhh6896* a)
    {
        hhh6896* r = null;
        if (a != null)
        {
            hhh6896* temp_pointer;
            do
            {
                temp_pointer = a->next;
                a->next = r;
                r = a;
                a = temp_pointer;
            } while (temp_pointer != null);
        }
        return r;
    }

    /// <summary>
    /// Returns the current code from hhh14815(), except that code 1 is replaced by the result of
    /// hhh5845 for code 16.
    /// </summary>
    internal static hhh14831 GetFormatError()
    {
        var temp_pointer = hhh14815();
        hhh14831 temp_pointer2;
        if (temp_pointer != (hhh14831)1)
        {
            temp_pointer2 = temp_pointer;
        }
        else
        {
            temp_pointer2 = hhh5845((hhh14831)16);
        }
        return temp_pointer2;
    }

    /// <summary>
    /// Same as LoadDomainWithLicense with a null license.
    /// </summary>
    internal static hhh17010* LoadDomain(sbyte* file_name, sbyte* password)
    {
        return LoadDomainWithLicense((sbyte*)file_name, (sbyte*)password, (hhh11922*)null);
    }

    internal static hhh17010* LoadDomainWithLicense(sbyte* file_name, sbyte* password, hhh11922* license)
    {
        hhh17010* domain;
        hhh14831 error;
        if ((int)hhh5845((hhh14831)(((IntPtr)file_name == IntPtr.Zero ? true : false) ? 1 : 0)) != 0)
        {
            return null;
        }
        domain = hhh12609((hhh11922*)license);
        if (domain == null)
        {
            return null;
        }
        // When dja fails, the code from hhh14815() is saved before the cleanup calls hhh11710 and
        // hhh8630. That saved code is passed to hhh5845 afterwards, and null is returned.
        if ((int)dja(((hhh17010*)domain), (sbyte*)file_name, (sbyte*)password) != 0)
        {
            error = hhh14815();
            hhh11710((hhh17010*)domain, (uint)1);
            hhh8630((hhh17010*)domain);
            hhh5845((hhh14831)error);
            return null;
        }
        hhh10595((hhh17010*)domain);
        return ((hhh17010*)domain);
    }

    internal static hhh12628* LoadExpression(sbyte* file_name, sbyte* password)
    {
        return LoadExpressionWithLicense((sbyte*)file_name, (sbyte*)password, (hhh11922*)null);
    }

    /// <summary>
    /// Same pattern as LoadDomainWithLicense for expressions: create with hhh15328, load with djb,
    /// and on failure save the code, release with hhh16065 and pass the code back. On success,
    /// hhh11988 runs with 0 before the expression is returned.
    /// </summary>
    internal static hhh12628* LoadExpressionWithLicense(sbyte* file_name, sbyte* password, hhh11922* license)
    {
        hhh12628* expr;
        hhh14831 error;
        if ((int)hhh5845((hhh14831)(((IntPtr)file_name == IntPtr.Zero ? true : false) ? 1 : 0)) != 0)
        {
            return null;
        }
        expr = hhh15328((hhh11922*)license);
        if (expr == null)
        {
            return null;
        }
        if ((int)djb(((hhh12628*)expr), (sbyte*)file_name, (sbyte*)password) != 0)
        {
            error = hhh14815();
            hhh16065((hhh12628*)expr);
            hhh5845((hhh14831)error);
            return null;
        }
        hhh11988((hhh12628*)expr, (uint)0);
        return ((hhh12628*)expr);
    }

    internal static void InitializeBhx()
    {
        bhx = double.PositiveInfinity;
    }

    internal static void InitializeBhz()
    {
        bhz = bhx;
    }

    /// <summary>
    /// Same overflow check as MultiplySizes: the result is uint.MaxValue whenever s1 * s2 would
    /// exceed a uint. For 70000 * 70000 the bound is 61356, so the result is uint.MaxValue.
    /// </summary>
    internal static uint MultiplyCounts(uint s1, uint s2)
    {
        long r;
        if (s1 != 0U && s2 > (uint.MaxValue / (checked((ulong)s1))))
        {
            r = -1;
        }
        else
        {
            r = (long)(s1 * s2);
        }
        return (uint)r;
    }
}
