/*
 * Serializes data to gzip streams through zlib's gzwrite, gzputc and gzclose, and builds, inspects
 * and deep-copies expression trees made of 24-byte nodes tagged by a kind. Nodes of kinds ordered
 * below w_number hold a null-terminated array of child pointers in value.p; the recursive walkers
 * read that array in 4-byte steps. The code also resets an inflate stream, walks junction trees
 * and their clique neighbor lists, and sums multidimensional double tables described by chains of
 * 12-byte control records. Pairs of small static methods set a double field to positive infinity
 * and then copy it to a second field, so each copier must run after its setter.
 */
using System;
internal partial class Module1 {
    /// <summary>
    /// Writes size*count bytes in pieces of at most int.MaxValue bytes, because gzwrite takes and
    /// returns an int-sized count. Each piece must report exactly its own length or the method
    /// stops with code 2 passed through hhh5845. For example, 3,000,000,000 bytes go out as
    /// 2,147,483,647 and then 852,516,353. When count is 0 nothing is written and code 0 goes
    /// through hhh5845.
    /// </summary>
    internal static unsafe hhh14831 djf(void* file, void* buf, uint size, uint count) {
        if (count > 0u) {
            uint len;
            sbyte* next_out;
            len = size * count;
            next_out = (sbyte*)buf;
            // The loop runs only while more than one full piece remains, so on reaching the last
            // write len is at most int.MaxValue and the (int) cast below is exact.
            if (len > 2147483647u) {
                do {
                    if (gzwrite(file, next_out, 2147483647u) != int.MaxValue) {
                        return hhh5845((hhh14831)2);
                    }
                    len = len - 2147483647u;
                    next_out = (sbyte*)((nint)next_out + 2147483647);
                } while (len > 2147483647u);
            }
            if (gzwrite(file, next_out, len) != (int)len) {
                return hhh5845((hhh14831)2);
            }
        }
        return hhh5845((hhh14831)0);
    }
    /// <summary>
    /// Writes a single byte and treats it as failed unless gzputc returns the same value as c.
    /// </summary>
    internal static unsafe hhh14831 djg(void* file, int c) {
        if (gzputc(file, c) != c) return hhh5845((hhh14831)2);
        return hhh5845((hhh14831)0);
    }
    /// <summary>
    /// Forwards to djh and returns its result unchanged.
    /// </summary>
    internal static unsafe hhh14831 dji(void* file, uint identifier) {
        return (hhh14831)djh(file, identifier);
    }
    /// <summary>
    /// Writes a length prefix through djh and then the characters without the terminating zero. The
    /// prefix is strlen+1 for a string and 0 for null, so "abc" gives prefix 4 and 3 bytes, ""
    /// gives prefix 1 and no bytes, and null gives prefix 0. This is how a null string is kept
    /// distinct from an empty one.
    /// </summary>
    internal static unsafe hhh14831 djm(void* file, sbyte* s) {
        uint num;
        if (s == null) {
            num = 0u;
        } else {
            num = (uint)(strlen(s) + 1u);
        }
        if (djh(file, num) != (hhh14831)0) return hhh14815();
        // A prefix of 0 or 1 means there are no characters to follow, so djf is skipped.
        if (num > 1u) {
            return (hhh14831)djf(file, s, 1u, num - 1u);
        }
        return (hhh14831)0;
    }
    /// <summary>
    /// Writes the global_name and then the local_name of each entry, following u_llist, and stops
    /// at the first failure. A final djm(null) writes a zero prefix as the end marker, so an empty
    /// list produces only that marker.
    /// </summary>
    internal static unsafe hhh14831 djn(void* file, hhh6896* sym_list) {
        if (sym_list != null) {
            do {
                if (djm(file, sym_list->global_name) != (hhh14831)0
                || djm(file, sym_list->local_name) != (hhh14831)0) {
                    return hhh14815();
                }
                sym_list = sym_list->u_llist;
            } while (sym_list != null);
        }
        return (hhh14831)djm(file, null);
    }
    /// <summary>
    /// Walks an expression recursively. Number, label and boolean leaves pass without any work. A
    /// w_node leaf fails when hhh15644 returns null for its node. Any other kind is treated as an
    /// operator whose null-terminated child array is visited in order, and the walk stops at the
    /// first child that fails.
    /// </summary>
    internal static unsafe hhh14831 djq(hhh13404* e) {
        hhh13404** child;
        hhh13404* arg;
        switch (e->kind) {
        case hhh12642.w_number:
            break;
        case hhh12642.w_label:
            break;
        case hhh12642.w_node:
            if (hhh15644((hhh8851*)e->value.p) == null) return hhh14815();
            return (hhh14831)0;
        case hhh12642.w_boolean:
            break;
        default:
            child = (hhh13404**)e->value.p;
            arg = *child;
            if (arg != null) {
                do {
                    if (djq(arg) != (hhh14831)0) return hhh14815();
                    child = (hhh13404**)((nint)child + 4);
                    arg = *child;
                } while (arg != null);
            }
            break;
        }
        return hhh5845((hhh14831)0);
    }
    /// <summary>
    /// Forwards to djt with the same arguments.
    /// </summary>
    internal static unsafe hhh14831 hhh6845(hhh17010* domain, sbyte* file_name, sbyte* password) {
        return (hhh14831)djt(domain, file_name, password);
    }
    /// <summary>
    /// Saves a domain to file_name. It refuses with code 1 when the domain or file name is null, or
    /// when any of its trees has emitted set. The stream opened by djo is written by djw and then
    /// closed. If djw fails, the handle is still closed before the result of hhh14815 is returned.
    /// When gzclose itself fails, code 2 is returned.
    /// </summary>
    internal static unsafe hhh14831 djt(hhh17010* domain, sbyte* file_name, sbyte* password) {
        hhh9369* j;
        void* handle;
        sbyte* symtab_file_name;
        hhh14831 err_0;
        if (domain != null && file_name != null) {
            err_0 = (hhh14831)0;
        } else {
            err_0 = (hhh14831)1;
        }
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh14831)1;
        }
        j = domain->first_tree;
        if (j != null) {
            do {
                int num;
                if ((int)j->emitted != 0) {
                    num = 1;
                } else {
                    num = 0;
                }
                hhh14831 err_1 = (hhh14831)num;
                if (hhh5845(err_1) != (hhh14831)0) {
                    return (hhh14831)1;
                }
                j = j->next;
            } while (j != null);
        }
        handle = djo(file_name);
        if (handle == null) {
            return hhh5845((hhh14831)2);
        }
        if (djw(handle, domain, password) != (hhh14831)0) {
            gzclose(handle);
            return hhh14815();
        }
        if (gzclose(handle) != 0) {
            return hhh5845((hhh14831)2);
        }
        // The new name is obtained before the old one is freed, so if hhh6347 returns null the
        // domain keeps its previous symtab_file_name.
        symtab_file_name = hhh6347(file_name);
        if (symtab_file_name == null) {
            return hhh14815();
        }
        free(*(sbyte**)&domain->symtab_file_name);
        domain->symtab_file_name = symtab_file_name;
        return (hhh14831)0;
    }
    /// <summary>
    /// Saves cc the same way djt saves a domain: it validates the arguments, writes through djx,
    /// and closes the handle on both the failure path and the success path. When cc_length is
    /// nonzero, djv then runs with the same file name and its result is returned.
    /// </summary>
    internal static unsafe hhh14831 hhh15090(hhh12628* cc, sbyte* file_name, sbyte* password) {
        void* handle;
        hhh14831 retval;
        hhh14831 err_0;
        if (cc != null && file_name != null) {
            err_0 = (hhh14831)0;
        } else {
            err_0 = (hhh14831)1;
        }
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh14831)1;
        }
        handle = djo(file_name);
        if (handle == null) {
            return hhh5845((hhh14831)2);
        }
        if (djx(handle, cc, password) != (hhh14831)0) {
            gzclose(handle);
            return hhh14815();
        }
        if (gzclose(handle) != 0) {
            return hhh5845((hhh14831)2);
        }
        if (cc->cc_length > 0u) {
            retval = djv(cc, file_name);
        } else {
            retval = (hhh14831)0;
        }
        return retval;
    }
    /// <summary>
    /// Returns 1 when e or any descendant has kind op, and 0 otherwise. Only kinds below w_number
    /// are searched for children, so number, label, node and boolean leaves end the descent.
    /// </summary>
    internal static unsafe int djy(hhh13404* e, hhh12642 op) {
        hhh13404** child;
        hhh13404* arg;
        if (e->kind == op) {
            return 1;
        }
        if (e->kind < hhh12642.w_number) {
            child = (hhh13404**)e->value.p;
            arg = *child;
            if (arg != null) {
                do {
                    if (djy(arg, op) != 0) {
                        return 1;
                    }
                    child = (hhh13404**)((nint)child + 4);
                    arg = *child;
                } while (arg != null);
            }
        }
        return 0;
    }
    /// <summary>
    /// Calls djz on each of the cc_length entries of w_var_pptr_list and returns 1 at the first
    /// nonzero result. A length of 0 returns 0 without reading the list.
    /// </summary>
    internal static unsafe int dka(hhh12628* cc, hhh12642 w_operator) {
        hhh14451** w_var_pptr_list;
        uint i;
        w_var_pptr_list = (hhh14451**)cc->w_var_pptr_list;
        i = cc->cc_length;
        if (i > 0u) {
            do {
                if (djz(*(hhh14451**)w_var_pptr_list, w_operator) != 0) {
                    return 1;
                }
                i = i - 1u;
                w_var_pptr_list = (hhh14451**)((nint)w_var_pptr_list + 4);
            } while (i > 0u);
        }
        return 0;
    }
    /// <summary>
    /// Returns -2 when strm or its state is null. Otherwise it clears the totals, the bit buffer
    /// and the window counters, sets adler to 1 (the Adler-32 starting value) and dmax to 32768
    /// (the largest distance deflate allows), and points lencode, distcode and next back at the
    /// start of codes. The allocated window itself is kept.
    /// </summary>
    internal static unsafe int inflateReset(z_stream_s* strm) {
        inflate_state* state;
        if (strm != null) {
            if (strm->state != null) { state = (inflate_state*)strm->state; } else { state = (inflate_state*)0; }
            if (state != null) {
                state->total = 0u;
                state->state = 0;
                strm->total_out = 0u;
                strm->total_in = 0u;
                strm->msg = (sbyte*)0;
                strm->adler = 1u;
                state->wsize = 0u;
                state->whave = 0u;
                state->wnext = 0u;
                state->head = (gz_header_s*)0;
                state->last = 0;
                state->havedict = 0;
                state->dmax = 32768u;
                state->hold = 0u;
                state->bits = 0u;
                state->lencode = state->codes;
                state->distcode = state->codes;
                state->next = state->codes;
                return 0;
            }
        }
        return -2;
    }
    /// <summary>
    /// Copies bix into bjb.
    /// </summary>
    internal static void dkd() {
        bjb = bix;
    }
    internal static void dke() {
        bjf = double.PositiveInfinity;
    }
    /// <summary>
    /// Copies bjf into bjh. It gives infinity only if dke has run first; otherwise bjh gets
    /// whatever bjf held.
    /// </summary>
    internal static void dkf() {
        bjh = bjf;
    }
    /// <summary>
    /// hhh8777 runs only after hhh14361 succeeds; on failure, the result of hhh14815 is returned
    /// instead.
    /// </summary>
    internal static unsafe hhh14831 hhh11200(hhh17010* domain) {
        if (hhh14361(domain) != (hhh14831)0) return hhh14815();
        hhh8777(domain);
        return (hhh14831)0;
    }
    internal static void dkg() {
        bjj = double.PositiveInfinity;
    }
    internal static void dkh() {
        bjl = bjj;
    }
    internal static void dki() {
        bjn = double.PositiveInfinity;
    }
    internal static void dkj() {
        bjp = bjn;
    }
    /// <summary>
    /// Returns the first tree of the domain. The result is null, with code 1 passed to hhh5845,
    /// when the domain is null or has no trees. Use it together with hhh11503 to iterate until
    /// null.
    /// </summary>
    internal static unsafe hhh9369* hhh7142(hhh17010* domain) {
        hhh14831 err_0;
        if (domain != null && domain->first_tree != null) {
            err_0 = (hhh14831)0;
        } else {
            err_0 = (hhh14831)1;
        }
        if (hhh5845(err_0) != (hhh14831)0) return (hhh9369*)0;
        return domain->first_tree;
    }
    /// <summary>
    /// Returns the tree after jt, or null at the end of the list or when jt is null.
    /// </summary>
    internal static unsafe hhh9369* hhh11503(hhh9369* jt) {
        hhh14831 err_0 = (hhh14831)(jt == null ? 1 : 0);
        if (hhh5845(err_0) != (hhh14831)0) return (hhh9369*)0;
        return jt->next;
    }
    internal static void dkk() {
        bjr = double.PositiveInfinity;
    }
    internal static void dkl() {
        bjt = bjr;
    }
    internal static void dko() {
        bjv = double.PositiveInfinity;
    }
    internal static void dkp() {
        bjx = bjv;
    }
    internal static void dkq() {
        bjz = double.PositiveInfinity;
    }
    internal static void dkr() {
        bkb = bjz;
    }
    /// <summary>
    /// Returns the domain pointer stored in jt, or null when jt is null.
    /// </summary>
    internal static unsafe hhh14368* hhh16544(hhh9369* jt) {
        hhh14831 err_0 = (hhh14831)(jt == null ? 1 : 0);
        if (hhh5845(err_0) != (hhh14831)0) return (hhh14368*)0;
        return jt->domain;
    }
    /// <summary>
    /// Returns the root array of jt, or null when jt is null.
    /// </summary>
    internal static unsafe hhh14368** hhh10261(hhh9369* jt) {
        hhh14831 err_0 = (hhh14831)(jt == null ? 1 : 0);
        if (hhh5845(err_0) != (hhh14831)0) return (hhh14368**)0;
        return jt->root;
    }
    /// <summary>
    /// For each tree in turn, dks runs and then dkv; the first dks failure stops everything.
    /// hhh13959 runs on the domain only after every tree has succeeded. The domain pointer is
    /// dereferenced without a null check.
    /// </summary>
    internal static unsafe hhh14831 hhh7881(hhh17010* domain) {
        hhh9369* j;
        j = domain->first_tree;
        if (j != null) {
            do {
                if (dks(j) != (hhh14831)0) return hhh14815();
                dkv(j);
                j = j->next;
            } while (j != null);
        }
        if (hhh13959(domain) != (hhh14831)0) return hhh14815();
        return hhh5845((hhh14831)0);
    }
    /// <summary>
    /// Sets the up pointer of every clique reachable from self by a depth-first walk. It skips the
    /// neighbor equal to parent so the walk does not go back along the edge it came from. It ends
    /// only if the neighbor links form a tree.
    /// </summary>
    internal static unsafe void dkt(hhh14368* self, hhh14368* parent) {
        neighbor_structure* ptr;
        self->up = parent;
        ptr = (neighbor_structure*)self->neighbor_p;
        if (ptr != null) {
            do {
                hhh14368* neighbor;
                neighbor = (hhh14368*)ptr->t;
                if (neighbor != parent) {
                    dkt(neighbor, self);
                }
                ptr = (neighbor_structure*)ptr->next;
            } while (ptr != null);
        }
    }
    internal static void dkw() {
        bkd = double.PositiveInfinity;
    }
    internal static void dkx() {
        bkf = bkd;
    }
    /// <summary>
    /// Packs the data of message[0] and then message[1] into one new buffer. For example,
    /// to_lengths 3 and 5 give 64 bytes, with the second message starting at byte 24. A combined
    /// length above 536870911 would overflow the byte count, so the size becomes -1 instead. The
    /// result is null when the allocation fails, and the caller owns the buffer.
    /// </summary>
    internal static unsafe double* dkz(hhh14368* clique) {
        hhh12146* message;
        hhh12146* message_to;
        uint arg_length;
        int num_1;
        double* backup_data_1;
        message = clique->message[0];
        message_to = clique->message[1];
        arg_length = message->to_length + message_to->to_length;
        if (arg_length > 536870911u) { num_1 = -1; } else { num_1 = (int)arg_length << 3; }
        backup_data_1 = (double*)hhh15446((uint)num_1);
        if (backup_data_1 == null) return (double*)0;
        memcpy((void*)backup_data_1, message->data, (uint)(message->to_length << 3));
        memcpy((void*)(message->to_length * 8 + (nint)backup_data_1), message_to->data, (uint)(message_to->to_length << 3));
        return backup_data_1;
    }
    /// <summary>
    /// Restores both messages from a buffer made by dkz using the same layout. It is only correct
    /// while both to_length values are unchanged since that backup.
    /// </summary>
    internal static unsafe void dla(hhh14368* clique, double* backup) {
        hhh12146* message;
        hhh12146* message_to;
        message = clique->message[0];
        message_to = clique->message[1];
        memcpy(message->data, (void*)backup, (uint)(message->to_length << 3));
        memcpy(message_to->data, (void*)(message->to_length * 8 + (nint)backup), (uint)(message_to->to_length << 3));
    }
    /// <summary>
    /// Works in post-order: every neighbor except parent is processed first, each with the node on
    /// its connecting edge as destination. Then hhh11308 runs for self unless is_max is set. arg
    /// takes the node on the edge toward parent and stays null when no neighbor equals parent.
    /// </summary>
    internal static unsafe hhh14831 dlg(hhh14368* self, hhh14368* parent, hhh16573* destination) {
        neighbor_structure* ptr;
        hhh16573* arg;
        hhh14368* neighbor;
        arg = null;
        ptr = (neighbor_structure*)self->neighbor_p;
        if (ptr != null) {
            do {
                neighbor = (hhh14368*)ptr->t;
                if (neighbor == parent) {
                    arg = (hhh16573*)ptr->node;
                } else if (dlg(neighbor, self, (hhh16573*)ptr->node) != (hhh14831)0) return hhh14815();
                ptr = (neighbor_structure*)ptr->next;
            } while (ptr != null);
        }
        if (self->is_max == 0 && hhh11308(self, parent, arg, destination, hhh16835.u_max, hhh16137.no_evidence, 1, 1) != (hhh14831)0) {
            return hhh14815();
        }
        return hhh5845((hhh14831)0);
    }
    /// <summary>
    /// Returns 1 for a null domain, and 17 when complete is null and hhh5845 reports 17. The trees
    /// are processed only when hhh10085 is nonzero and hhh12033 and hhh6776 are both zero;
    /// otherwise code 1 goes through hhh5845.
    /// </summary>
    internal static unsafe hhh14831 hhh5966(hhh17010* domain) {
        int num;
        hhh9369* j;
        hhh14831 retval;
        if (domain == null) num = 1; else num = 0;
        hhh14831 err_0 = (hhh14831)num;
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh14831)1;
        }
        if (domain->complete == (hhh12628*)0) {
            if (hhh5845((hhh14831)17) != (hhh14831)0) {
                return (hhh14831)17;
            }
        }
        if (hhh10085(domain) != 0 && hhh12033(domain) == 0 && hhh6776(domain) == 0) {
            if (domain->num_of_jt > 0u) {
                j = domain->first_tree;
                if (j != null) {
                    do {
                        // On the first failing tree, the error code is taken before hhh9417 and
                        // hhh15630 run on that tree, and that code is then returned through
                        // hhh5845.
                        if (dlh(j) != (hhh14831)0) {
                            retval = hhh14815();
                            hhh9417((void*)j->handle);
                            hhh15630(j, 0, 1, 1);
                            return hhh5845(retval);
                        }
                        j = j->next;
                    } while (j != null);
                }
            }
            return (hhh14831)0;
        }
        return hhh5845((hhh14831)1);
    }
    /// <summary>
    /// Appends node and everything below it to list in post-order and returns the advanced write
    /// position. Children are listed before their parent, and the visited flag keeps shared nodes
    /// from being listed twice. For example, A with children B and C, where B also has child C, is
    /// listed as C, B, A. The caller must clear visited flags beforehand and provide room for every
    /// node reached.
    /// </summary>
    internal static unsafe hhh8851** dlm(hhh8851* node, hhh8851** list) {
        hhh8851* arg;
        hhh8851** child;
        if (node->visited == 0) {
            child = (hhh8851**)node->child;
            arg = *child;
            if (arg != null) {
                do {
                    list = dlm(arg, list);
                    child = (hhh8851**)((nint)child + 4);
                    arg = *child;
                } while (arg != null);
            }
            // visited is set only after the children are done, so a cycle among child links would
            // recurse without end.
            node->visited = 1;
            *(hhh8851**)list = node;
            list = (hhh8851**)((nint)list + 4);
        }
        return list;
    }
    internal static void dln() {
        bki = double.PositiveInfinity;
    }
    internal static void dlo() {
        bkk = bki;
    }
    /// <summary>
    /// Passes locale to setlocale for category 0 and then frees it. The string must therefore come
    /// from an allocator whose blocks free can release, and it must not be used afterwards.
    /// </summary>
    internal static unsafe void hhh13065(sbyte* locale) {
        setlocale(0, locale);
        free((void*)locale);
    }
    internal static void dlp() {
        bkm = double.PositiveInfinity;
    }
    internal static void dlq() {
        bko = bkm;
    }
    /// <summary>
    /// Counts the entries before the null terminator, reading each pointer slot as a 4-byte value.
    /// For example, [a, b, null] gives 2, and a null list gives 0.
    /// </summary>
    internal static unsafe uint hhh7539(hhh13404** list) {
        uint num;
        num = 0u;
        if (list != null) {
            if (*(uint*)list != 0u) {
                do {
                    num = num + 1u;
                } while (*(uint*)((int)(num * 4u) + (nint)list) != 0u);
            }
        }
        return num;
    }
    /// <summary>
    /// Allocates a 24-byte w_number node with length 1 and line_no 0; the result is null when the
    /// allocation fails.
    /// </summary>
    internal static unsafe hhh13404* hhh8753(double num) {
        hhh13404* p;
        p = (hhh13404*)hhh15446(24u);
        if (p == null) return (hhh13404*)0;
        p->line_no = 0;
        p->kind = hhh12642.w_number;
        p->length = 1;
        p->value.f = num;
        return p;
    }
    /// <summary>
    /// Builds a w_boolean node with length 3. Any nonzero input is stored as 1, so 7 becomes 1.
    /// </summary>
    internal static unsafe hhh13404* hhh13812(int bool_val) {
        hhh13404* p;
        int num_1;
        p = (hhh13404*)hhh15446(24u);
        if (p == null) return (hhh13404*)0;
        p->line_no = 0;
        p->kind = hhh12642.w_boolean;
        p->length = 3;
        if (bool_val == 0) { num_1 = 0; } else { num_1 = 1; }
        p->value.i = num_1;
        return p;
    }
    /// <summary>
    /// Builds a w_label node with length 2 that holds its own copy of label made by hhh13183. If
    /// that copy fails, the node is freed and null is returned.
    /// </summary>
    internal static unsafe hhh13404* hhh11996(sbyte* label) {
        int num;
        if (label == null) num = 1; else num = 0;
        hhh14831 err_0 = (hhh14831)num;
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh13404*)0;
        }
        hhh13404* p;
        sbyte* inpLib;
        p = (hhh13404*)hhh15446(24u);
        if (p == null) return (hhh13404*)0;
        p->line_no = 0;
        p->kind = hhh12642.w_label;
        p->length = 2;
        inpLib = hhh13183(label);
        p->value.p = inpLib;
        if (inpLib == null) {
            free((void*)p);
            return (hhh13404*)0;
        }
        return p;
    }
    /// <summary>
    /// Builds a w_node leaf. It rejects a null node or one whose category is 6. length is 1 when
    /// is_node is nonzero and 4 otherwise.
    /// </summary>
    internal static unsafe hhh13404* hhh8721(hhh8851* node) {
        int num;
        hhh14831 err_0;
        if (node != null && (int)node->category != 6) {
            err_0 = (hhh14831)0;
        } else {
            err_0 = (hhh14831)1;
        }
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh13404*)0;
        }
        hhh13404* p;
        p = (hhh13404*)hhh15446(24u);
        if (p == null) return (hhh13404*)0;
        p->line_no = 0;
        p->kind = hhh12642.w_node;
        if (node->is_node != 0) {
            num = 1;
        } else {
            num = 4;
        }
        hhh15258 length_1 = (hhh15258)num;
        p->length = (int)length_1;
        p->value.p = node;
        return p;
    }
    /// <summary>
    /// Checks that all w_node leaves in e refer to one and the same node. *node records the first
    /// one seen, and a second, different node makes the method return 0. The caller sets *node to
    /// null beforehand. After a result of 1, *node holds that single node, or stays null if the
    /// expression has no node leaves.
    /// </summary>
    internal static unsafe int dlr(hhh13404* e, hhh8851** node) {
        hhh13404** child;
        hhh13404* arg;
        switch (e->kind) {
        case hhh12642.w_number:
            break;
        case hhh12642.w_label:
            break;
        case hhh12642.w_node:
            if (*(hhh8851**)node == null) {
                *node = (hhh8851*)e->value.p;
                break;
            }
            if (*node == (hhh8851*)e->value.p) {
                break;
            }
            return 0;
        case hhh12642.w_boolean:
            break;
        default:
            child = (hhh13404**)e->value.p;
            arg = *child;
            if (arg != null) {
                do {
                    if (dlr(arg, node) == 0) {
                        return 0;
                    }
                    child = (hhh13404**)((nint)child + 4);
                    arg = *child;
                } while (arg != null);
            }
            break;
        }
        return 1;
    }
    internal static unsafe int dls(hhh13404* e, hhh12642 op) {
        hhh13404** child;
        hhh13404* arg;
        if (e->kind == op) {
            return 1;
        }
        if (e->kind < hhh12642.w_number) {
            child = (hhh13404**)e->value.p;
            arg = *child;
            if (arg != null) {
                do {
                    if (dls(arg, op) != 0) {
                        return 1;
                    }
                    child = (hhh13404**)((nint)child + 4);
                    arg = *child;
                } while (arg != null);
            }
        }
        return 0;
    }
    /// <summary>
    /// Copies the caller's argument array, terminator included, into a fresh block of argc+1
    /// pointers, and hands that copy to hhh6125. For example, two arguments need 12 bytes. Only the
    /// pointer array is copied, not the child expressions. If hhh6125 fails, the copy is freed.
    /// </summary>
    internal static unsafe hhh13404* hhh16302(hhh12642 op, hhh13404** arg_list) {
        int num;
        int num_1;
        if (arg_list == null) { num = 1; } else { num = 0; }
        hhh14831 err_0 = (hhh14831)num;
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh13404*)0;
        }
        hhh13404** list;
        uint argc;
        hhh13404* p;
        argc = hhh7539(arg_list);
        uint arg_0_1 = argc + 1u;
        if (arg_0_1 > 1073741823u) { num_1 = -1; } else { num_1 = (int)arg_0_1 << 2; }
        list = (hhh13404**)hhh15446((uint)num_1);
        if (list == null) return (hhh13404*)0;
        memcpy((void*)list, (void*)arg_list, argc * 4u + 4u);
        p = hhh6125(op, list);
        if (p == null) {
            free((void*)list);
            return (hhh13404*)0;
        }
        return p;
    }
    /// <summary>
    /// Returns 1 for an operator kind (below w_number), 0 for a leaf, and -1 for null.
    /// </summary>
    internal static unsafe int hhh10921(hhh13404* e) {
        int num;
        if (e == null) num = 1; else num = 0;
        hhh14831 err_0 = (hhh14831)num;
        if (hhh5845(err_0) != (hhh14831)0) {
            return -1;
        }
        if (e->kind < hhh12642.w_number) {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Returns w_error for a null expression and the kind of e otherwise.
    /// </summary>
    internal static unsafe hhh12642 hhh14675(hhh13404* e) {
        int num;
        if (e == null) num = 1; else num = 0;
        hhh14831 err_0 = (hhh14831)num;
        if (hhh5845(err_0) != (hhh14831)0) {
            return hhh12642.w_error;
        }
        return e->kind;
    }
    /// <summary>
    /// Returns the child array of an operator. The result is null for a null expression or for any
    /// leaf kind.
    /// </summary>
    internal static unsafe hhh13404** hhh14860(hhh13404* e) {
        hhh14831 err_0 = (hhh14831)((e == null || e->kind >= hhh12642.w_number) ? 1 : 0);
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh13404**)0;
        }
        return (hhh13404**)e->value.p;
    }
    /// <summary>
    /// Returns the node held by a w_node leaf, or null for any other input.
    /// </summary>
    internal static unsafe hhh8851* hhh10614(hhh13404* e) {
        hhh14831 err_0 = (hhh14831)((e == null || e->kind != hhh12642.w_node) ? 1 : 0);
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh8851*)0;
        }
        return (hhh8851*)e->value.p;
    }
    /// <summary>
    /// Returns the number held by a w_number leaf, or -1 for any other input.
    /// </summary>
    internal static unsafe double hhh7736(hhh13404* e) {
        hhh14831 err_0 = (hhh14831)((e == null || e->kind != hhh12642.w_number) ? 1 : 0);
        if (hhh5845(err_0) != (hhh14831)0) {
            return -1d;
        }
        return e->value.f;
    }
    /// <summary>
    /// Returns the label string stored in the node, not a copy, or null for any other kind.
    /// </summary>
    internal static unsafe sbyte* hhh7474(hhh13404* e) {
        hhh14831 err_0 = (hhh14831)((e == null || e->kind != hhh12642.w_label) ? 1 : 0);
        if (hhh5845(err_0) != (hhh14831)0) {
            return (sbyte*)0;
        }
        return (sbyte*)e->value.p;
    }
    /// <summary>
    /// Returns the stored 0 or 1 of a w_boolean leaf, or -1 for any other input.
    /// </summary>
    internal static unsafe int hhh9048(hhh13404* e) {
        hhh14831 err_0 = (hhh14831)((e == null || e->kind != hhh12642.w_boolean) ? 1 : 0);
        if (hhh5845(err_0) != (hhh14831)0) {
            return -1;
        }
        return e->value.i;
    }
    /// <summary>
    /// Deep-copies an expression. Leaves are rebuilt through their constructors, so label strings
    /// are duplicated and node leaves are checked again by hhh8721. Operators get a new argument
    /// array filled by recursive copies of each child.
    /// </summary>
    internal static unsafe hhh13404* hhh11636(hhh13404* expr) {
        int num;
        int num_1;
        if (expr == null) num = 1; else num = 0;
        hhh14831 err_0 = (hhh14831)num;
        if (hhh5845(err_0) != (hhh14831)0) {
            return (hhh13404*)0;
        }
        hhh13404** arg_list;
        uint argc;
        hhh13404** dst;
        uint i;
        hhh13404* p;
        hhh13404** child;
        switch (expr->kind) {
        case hhh12642.w_number:
            return hhh8753(expr->value.f);
        case hhh12642.w_label:
            return hhh11996((sbyte*)expr->value.p);
        case hhh12642.w_node:
            return hhh8721((hhh8851*)expr->value.p);
        case hhh12642.w_boolean:
            return hhh13812(expr->value.i);
        default:
            child = (hhh13404**)expr->value.p;
            argc = hhh7539(child);
            uint arg_1_1 = argc + 1u;
            if (arg_1_1 > 1073741823u) { num_1 = -1; } else { num_1 = (int)arg_1_1 << 2; }
            arg_list = (hhh13404**)hhh15446((uint)num_1);
            if (arg_list == null) return (hhh13404*)0;
            i = 0u;
            dst = arg_list;
            if (i < argc) {
                int src_to_dst;
                // src_to_dst is the byte distance from the new array to the old one. Adding it to
                // dst reads the matching source slot, so one cursor walks both arrays.
                src_to_dst = (int)((nint)child - (nint)arg_list);
                do {
                    p = hhh11636(*(hhh13404**)(src_to_dst + (nint)dst));
                    *(hhh13404**)dst = p;
                    if (p == null) {
                        hhh11766(arg_list);
                        return (hhh13404*)0;
                    }
                    i = i + 1u;
                    dst = (hhh13404**)((nint)dst + 4);
                } while (i < argc);
            }
            *(uint*)((int)(argc * 4u) + (nint)arg_list) = 0u;
            p = hhh6125(expr->kind, arg_list);
            if (p == null) {
                hhh11766(arg_list);
                return (hhh13404*)0;
            }
            return p;
        }
    }
    internal static void dlt() {
        bkq = double.PositiveInfinity;
    }
    internal static void dlu() {
        bks = bkq;
    }
    /// <summary>
    /// Multiplies s1 by s2 and returns uint.MaxValue when the product would not fit in 32 bits. For
    /// example, 3 and 4 give 12, while 65536 and 65536 exceed the limit of 65535 and give
    /// uint.MaxValue. When s1 is 0 the limit is uint.MaxValue, so the result is 0.
    /// </summary>
    internal static uint dlv(uint s1, uint s2) {
        uint num;
        int num_1;
        num = s1 != 0 ? uint.MaxValue / s1 : uint.MaxValue;
        if (s2 > num) num_1 = -1; else num_1 = (int)(s1 * s2);
        return (uint)num_1;
    }
    /// <summary>
    /// Makes the domain's shared locbuffer at least to_length*element_size bytes long. It never
    /// shrinks the buffer. The old block is freed before the new one is allocated, so its contents
    /// are not kept. On failure the buffer pointer is null and locbuffer_len is 0.
    /// </summary>
    internal static unsafe hhh14831 dlw(hhh12146* table, uint element_size) {
        hhh17010* domain;
        uint len;
        void* data;
        domain = (hhh17010*)table->domain;
        len = table->to_length * element_size;
        if (len <= domain->locbuffer_len) return hhh5845((hhh14831)0);
        free(*(void**)&domain->locbuffer);
        data = hhh15446(len);
        domain->locbuffer = data;
        if (data == null) {
            domain->locbuffer_len = 0u;
            return hhh14815();
        }
        domain->locbuffer_len = len;
        return (hhh14831)0;
    }
    /// <summary>
    /// Maps the unordered pair (i, j) to one index, with the larger value in the triangular term:
    /// min + max*(max+3)/2 + 1. For example, (0,0) gives 1, (1,0) and (0,1) give 3, (1,1) gives 4,
    /// and (2,1) gives 7.
    /// </summary>
    internal static unsafe uint dly(hhh12146* table, uint i, uint j) {
        if (j > i) return i + ((j + 3u) * j >> 1) + 1u;
        return j + ((i + 3u) * i >> 1) + 1u;
    }
    /// <summary>
    /// Chooses one propagation routine. Defined caches take priority over everything else, then
    /// soft evidence, then the u_max equilibrium, and dmb handles the rest.
    /// </summary>
    internal static unsafe hhh14831 hhh7082(hhh16573* control, hhh16835 equilibrium, hhh16137 evidence_mode, int use_evidence) {
        if (control->caches_are_defined != 0) {
            return (hhh14831)dno(control, use_evidence);
        }
        if (evidence_mode == hhh16137.soft_evidence) {
            return (hhh14831)dnh(control, equilibrium);
        }
        if (equilibrium == hhh16835.u_max) {
            return (hhh14831)hhh9578(control, use_evidence);
        }
        return (hhh14831)dmb(control, use_evidence);
    }
    /// <summary>
    /// hhh12080 runs before hhh11694, which is given dmp as its callback and d_buffer as its
    /// target.
    /// </summary>
    internal static unsafe hhh14831 hhh13524(hhh16573* control, double* d_buffer, int use_evidence) {
        hhh12080(control, use_evidence);
        return (hhh14831)hhh11694(control, &dmp, null, d_buffer, 0u, 0u);
    }
    /// <summary>
    /// Reads control records of 12 bytes, with a count at offset 0 and a stride (in doubles) at
    /// offset 4; the next level's record follows directly. At level 0 it writes one sum per
    /// position, adding the next record's count values spaced by its stride. For example, with
    /// count 2, stride 3, and an inner count of 3 with stride 1, A = [1..6] gives B = [6, 15]. It
    /// returns B moved past what it wrote, so recursive calls fill B one after another.
    /// </summary>
    internal static unsafe double* dmc(double* B, double* A, hhh11214* control_data, uint level) {
        uint num_store;
        double* new_A;
        double sum;
        uint i;
        uint to_length_1;
        hhh11214* subControl_data;
        uint i_loop;
        num_store = (uint)(*(int*)control_data);
        if (level == 0u) {
            // The first value starts the sum, so only count-1 further values are added.
            to_length_1 = (uint)(*(int*)((nint)control_data + 12) - 1);
            i = (uint)(*(int*)((nint)control_data + 16));
            if (num_store > 0u) {
                do {
                    sum = *A;
                    new_A = (double*)((nint)A + i * 8);
                    i_loop = to_length_1;
                    if (to_length_1 > 0u) {
                        do {
                            sum = *new_A + sum;
                            i_loop = i_loop - 1u;
                            new_A = (double*)((nint)new_A + i * 8);
                        } while (i_loop > 0u);
                    }
                    *B = sum;
                    B = (double*)((nint)B + 8);
                    num_store = num_store - 1u;
                    A = (double*)((int)((uint)(*(int*)((nint)control_data + 4)) * 8) + (nint)A);
                } while (num_store > 0u);
            }
        } else if (num_store > 0u) {
            var num = level - 1u;
            subControl_data = (hhh11214*)((nint)control_data + 12);
            do {
                B = dmc(B, A, subControl_data, num);
                num_store = num_store - 1u;
                A = (double*)((int)((uint)(*(int*)((nint)control_data + 4)) * 8) + (nint)A);
            } while (num_store > 0u);
        }
        return B;
    }
    /// <summary>
    /// At level 0 it clears num_store outputs and then, for each of the next record's count slices
    /// spaced by its stride, adds num_store contiguous values into them. For example, with
    /// num_store 2, a next count of 3 and a stride of 2, A = [1..6] gives B = [9, 12]. Higher
    /// levels recurse with this record's stride. B is returned advanced past what was written.
    /// </summary>
    internal static unsafe double* dmd(double* B, double* A, hhh11214* control_data, uint level) {
        double* tB;
        uint num_store;
        uint to_length_2;
        uint i;
        uint to_length_1;
        hhh11214* subControl_data;
        uint i_loop;
        if (level == 0u) {
            num_store = (uint)(*(int*)control_data);
            i = 0u;
            if (0u < num_store) {
                do {
                    *(double*)((int)(i * 8u) + (nint)B) = 0d;
                    i = i + 1u;
                } while (i < num_store);
            }
            to_length_2 = (uint)(*(int*)((nint)control_data + 12));
            to_length_1 = (uint)(*(int*)((nint)control_data + 16));
            if (to_length_2 > 0u) {
                do {
                    if (0u < num_store) {
                        tB = B;
                        i_loop = num_store;
                        do {
                            *tB = *(double*)((int)((nint)A - (nint)B) + (nint)tB) + *tB;
                            tB = (double*)((nint)tB + 8);
                            i_loop = i_loop - 1u;
                        } while (i_loop > 0u);
                    }
                    to_length_2 = to_length_2 - 1u;
                    A = (double*)((int)(to_length_1 * 8) + (nint)A);
                } while (to_length_2 > 0u);
            }
            B = (double*)((int)(num_store * 8u) + (nint)B);
        } else {
            num_store = (uint)(*(int*)control_data);
            if (num_store > 0u) {
                subControl_data = (hhh11214*)((nint)control_data + 12);
                var num = level - 1u;
                i = (uint)(*(int*)((nint)control_data + 4));
                do {
                    B = dmd(B, A, subControl_data, num);
                    num_store = num_store - 1u;
                    A = (double*)((int)(i * 8u) + (nint)A);
                } while (num_store > 0u);
            }
        }
        return B;
    }
    /// <summary>
    /// Sums a whole sub-table to one number. It uses the same record layout as dmc, recursing
    /// through level records and, at level 0, adding the next record's count values spaced by its
    /// stride for each position.
    /// </summary>
    internal static unsafe double dme(double* A, hhh11214* control_data, uint level) {
        uint num_store;
        double ret_val;
        double* tA;
        uint from_length;
        uint i;
        num_store = (uint)(*(int*)control_data);
        ret_val = 0d;
        if (level == 0u) {
            from_length = (uint)(*(int*)((nint)control_data + 12));
            if (num_store > 0u) {
                do {
                    tA = A;
                    i = from_length;
                    if (from_length > 0u) {
                        uint from_length_2 = (uint)(*(int*)((nint)control_data + 16));
                        do {
                            ret_val = *tA + ret_val;
                            i = i - 1u;
                            tA = (double*)((nint)tA + from_length_2 * 8);
                        } while (i > 0u);
                    }
                    num_store = num_store - 1u;
                    A = (double*)((nint)A + (int)((uint)(*(int*)((nint)control_data + 4))) * 8);
                } while (num_store > 0u);
            }
        } else if (num_store > 0u) {
            var num = level - 1u;
            var from_length_1 = (uint)(*(int*)((nint)control_data + 4));
            do {
                ret_val = dme(A, (hhh11214*)((nint)control_data + 12), num) + ret_val;
                num_store = num_store - 1u;
                A = (double*)((nint)A + from_length_1 * 8);
            } while (num_store > 0u);
        }
        return ret_val;
    }
    /// <summary>
    /// Descends level1 records and, for each position at the bottom of that descent, writes one
    /// total produced by dme over the next level2+1 records. B is returned advanced so the
    /// recursive calls write their results one after another.
    /// </summary>
    internal static unsafe double* dmf(double* B, double* A, hhh11214* control_data, uint level1, uint level2) {
        uint num;
        uint from_length_1;
        if (level1 == 0u) {
            num = (uint)(*(int*)control_data);
            if (num > 0u) {
                do {
                    *B = dme(A, (hhh11214*)((nint)control_data + 12), level2);
                    num = num - 1u;
                    A = (double*)((int)((uint)(*(int*)((nint)control_data + 4)) * 8) + (nint)A);
                    B = (double*)((nint)B + 8);
                } while (num > 0u);
            }
        } else {
            num = (uint)(*(int*)control_data);
            if (num > 0u) {
                var num_1 = level1 - 1u;
                from_length_1 = (uint)(*(int*)((nint)control_data + 4));
                do {
                    B = dmf(B, A, (hhh11214*)((nint)control_data + 12), num_1, level2);
                    num = num - 1u;
                    A = (double*)((nint)A + from_length_1 * 8);
                } while (num > 0u);
            }
        }
        return B;
    }
}
