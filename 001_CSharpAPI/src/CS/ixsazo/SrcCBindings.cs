/*
 * Numeric and bookkeeping routines that work on unmanaged graph structures through raw pointers.
 * They cover a packed triangular array of running sums that is rescaled in place, guarded getters
 * and setters on a domain record, score totals that subtract a penalty built from table sizes,
 * backup and restore of every node table, enumeration of evidence subsets into result records, and
 * conversion between managed strings and NUL-terminated UTF-8 buffers. Almost every routine
 * reports failure through one shared status slot: hhh5845 writes it and returns the code, and
 * hhh14815 reads it back after a callee has run. Some calls must happen in a fixed order: dch
 * before dci, hhh11328 before an insert through hhh8942 or hhh11918, and dcy before dcz around
 * each recursive step of ddc.
 */
using ixsazo_CS;
using System;
using System.Collections.Generic;
using System.Text;

internal partial class Module1
{
    /// <summary>
    /// Rescales the packed array qc in place and then calls dbh for rows 1 through hhh15803 - 1.
    /// Each row's leading entry is divided by v. When the row is updated, the unscaled leading
    /// value is multiplied by each earlier row's already-scaled leading entry and subtracted from
    /// the row's block. The first failing dbh call ends the run, and its recorded status is
    /// returned.
    /// </summary>
    internal static unsafe hhh14831 dbg(hhh12146* table, double* qc, double v, int sweep0)
    {
        uint j;
        uint row;
        uint diag;
        uint count;
        uint col;
        double* cell;
        double pivot;
        uint index;
        row = 0U;
        count = (uint)(table->hhh15803);
        if (0U < count) {
            do {
                // Row r's block starts at r(r+3)/2, so rows 0, 1, 2 and 3 start at 0, 2, 5 and 9.
                // Each block has r + 2 slots, which matches the layout dbi computes.
                diag = ((row + 3U) * row >> 1);
                index = diag;
                pivot = qc[index];
                qc[index] = pivot / v;
                // When sweep0 is zero, row 0 keeps only its division by v and gets no subtraction.
                if (row > 0U || sweep0 != 0) {
                    col = 0U;
                    do {
                        if (col > row) {
                            j = row + ((col + 3U) * col >> 1) + 1U;
                        } else {
                            j = col + diag + 1U;
                        }
                        // For row 2 (diag 5) this runs qc[6] -= qc[0]*pivot, qc[7] -= qc[2]*pivot
                        // and qc[8] -= qc[5]*pivot. By this point qc[5] has already been divided
                        // by v.
                        qc[j] = qc[j] - qc[((col + 3U) * col >> 1)] * pivot;
                        col = col + 1U;
                    } while (col <= row);
                    // The last slot of the block, diag + row + 1, is the row's own diagonal entry.
                    // Any negative value left there by the subtraction is clamped to zero.
                    cell = qc + diag + row + 1;
                    if (cell[0] < 0) {
                        cell[0] = (double)(0);
                    }
                }
                row = row + 1U;
            } while (row < count);
        }
        // This second pass reads the count again and starts at index 1, so a table with fewer than
        // two rows makes no dbh calls.
        index = 1U;
        count = (uint)(table->hhh15803);
        if (1U < count) {
            do {
                if (dbh(table, index, qc, sweep0) != 0)
                    return hhh14815();
                index = index + 1U;
            } while (index < count);
        }
        // Success is written to the shared status before it is returned, so a later hhh14815 call
        // reads 0.
        return hhh5845((hhh14831)(0));
    }
    /// <summary>
    /// Maps an index pair to a slot in the packed layout used by dbg, and the order of i and j does
    /// not matter. A pair with a zero gives k(k+3)/2, where k is the other index: (0,2) gives 5.
    /// Two nonzero indices give smaller + larger(larger+3)/2 + 1: (1,2) gives 7 and (2,2) gives 8.
    /// </summary>
    internal static unsafe uint dbi(hhh12146* table, uint i, uint j)
    {
        uint larger;
        uint smaller;
        uint index;
        if (i > 0U) {
            if (j > 0U) {
                if (j > i) {
                    larger = j;
                    smaller = i;
                } else {
                    larger = i;
                    smaller = j;
                }
                return (smaller + ((larger + 3U) * larger >> 1) + 1U);
            }
            index = i;
        } else {
            index = j;
        }
        return ((index + 3U) * index >> 1);
    }
    /// <summary>
    /// Reads one packed entry through dbi. The pair (0,0) returns a fixed 1 instead of reading
    /// phi[0].
    /// </summary>
    internal static unsafe double dbj(hhh12146* table, double* phi, uint i, uint j)
    {
        if (i <= 0 && j <= 0) {
            return 1;
        }
        return phi[dbi(table, i, j)];
    }
    /// <summary>
    /// Stores tolerance on the domain. It returns 1 if domain is null or tolerance is negative, and
    /// a NaN tolerance also fails the &gt;= test.
    /// </summary>
    internal static unsafe hhh14831 hhh11986(hhh17010* domain, double tolerance)
    {
        int condition;
        if (domain != null && tolerance >= 0) {
            condition = 0;
        } else {
            condition = 1;
        }
        // The same guard appears throughout: the check result goes through hhh5845, so the shared
        // status always matches the code that is returned.
        if (hhh5845((hhh14831) (condition)) != 0) {
            return (hhh14831)(1);
        }
        ((domain->hhh16748)) = tolerance;
        return (hhh14831)(0);
    }
    /// <summary>
    /// Returns -1 for a null domain, and the shared status is then 1. Callers check the status to
    /// tell this apart from a stored value.
    /// </summary>
    internal static unsafe double hhh11299(hhh17010* domain)
    {
        int condition;
        if (domain == null) {
            condition = 1;
        } else {
            condition = 0;
        }
        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (-1);
        }
        return (domain->hhh16748);
    }
    /// <summary>
    /// Stores count into the domain's int field. A null domain is the only rejected input.
    /// </summary>
    internal static unsafe hhh14831 hhh15473(hhh17010* domain, uint count)
    {
        int condition;
        if (domain == null) {
            condition = 1;
        } else {
            condition = 0;
        }
        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (hhh14831)(1);
        }
        ((domain->hhh15379)) = ((int)(count));
        return (hhh14831)(0);
    }
    internal static unsafe int hhh8786(hhh17010* domain)
    {
        int condition;
        if (domain == null) {
            condition = 1;
        } else {
            condition = 0;
        }
        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (-1);
        }
        return (domain->hhh15379);
    }
    /// <summary>
    /// Adds dbn(domain, i) for every i below hhh17004. An empty range gives 0.
    /// </summary>
    internal static unsafe double dbo(hhh17010* domain)
    {
        double total;
        uint index;
        total = (double)(0);
        index = 0U;
        uint cap = (uint)(domain->hhh17004);
        if (0U < cap) {
            do {
                total = dbn(domain, index) + total;
                // Any failing dbn call makes this return 1 at once. Only the shared status tells
                // that apart from a real total of 1.
                if (hhh14815() != 0) {
                    return (double)(1);
                }
                index = index + 1U;
            } while (index < cap);
        }
        return (total);
    }
    /// <summary>
    /// Returns 0 as soon as a node with hhh12588 &gt;= 0 gets 0 from hhh8426 for case_index.
    /// Otherwise it returns 1, which includes an empty node list.
    /// </summary>
    internal static unsafe int dbp(hhh17010* domain, uint case_index)
    {
        hhh8851* node;
        node = (domain->hhh14001);
        if (node != null)
            do {
                if (((node->hhh12588)) >= 0 && hhh8426(node, case_index) == 0)
                    return 0;
                node = ((hhh8851*)(node->hhh15665));
            } while (node != null);
        return (1);
    }
    /// <summary>
    /// Returns the largest of k doubles starting at p. p[0] is read before the count is checked, so
    /// k must be at least 1. For p = {2, 5, 3} and k = 3 the result is 5.
    /// </summary>
    internal static unsafe double dbs(double* p, uint k)
    {
        double max;
        max = (p[0]);
        k = k - 1U;
        p = p + 1U;
        if (k > 0U) {
            do {
                if (max < p[0]) {
                    max = (p[0]);
                }
                k = k - 1U;
                p = p + 1U;
            } while (k > 0U);
        }
        return (max);
    }
    /// <summary>
    /// Adds up a per-table count over the nodes whose hhh12810 is 7. Other nodes add nothing.
    /// </summary>
    internal static unsafe double dby(hhh17010* domain)
    {
        hhh8851* node;
        double total;
        hhh12146* table;
        total = (double)(0);
        node = (domain->hhh14001);
        if (node != null)
            do {
                if (((node->hhh12810)) == 7) {
                    table = ((node->hhh16703));
                    // When hhh12588 is 0, the node adds size - size/hhh1245 with unsigned
                    // division: size 12 and hhh1245 3 add 12 - 4 = 8, so hhh1245 must be nonzero
                    // here. Any other node adds (hhh15803 + 1) * hhh16562.
                    if (((node->hhh12588)) == 0) {
                        int size = (table->hhh16562);
                        total = ((double)((uint)((size) - (int)((uint)(size) / (uint)((node->hhh1245))))))
                            + total;
                    }
                    else    total = ((double)((uint)(((table->hhh15803) + 1)
                        * (table->hhh16562)))) + total;
                }
                node = ((hhh8851*)(node->hhh15665));
            } while (node != null);
        return (total);
    }
    /// <summary>
    /// Subtracts the full dby total from hhh14360's value. A failure inside hhh14360 returns 1 and
    /// leaves the status set.
    /// </summary>
    internal static unsafe double hhh8099(hhh17010* domain)
    {
        double value = hhh14360(domain);
        if (hhh14815() != 0)
            return (double)(1);
        return (value - dby(domain));
    }
    /// <summary>
    /// Subtracts dby/2 times log(count) from hhh14360's value, where count comes from dau.
    /// </summary>
    internal static unsafe double hhh14733(hhh17010* domain)
    {
        double value;
        double count;
        double penalty;
        hhh14831 status;
        if (domain != null) {
            count = dau(domain);
        } else {
            count = (double)(0);
        }
        // A count of zero or less, or a null domain, fails here. This also keeps log away from
        // zero and negative arguments.
        if (count > 0) {
            status = 0;
        } else status = (hhh14831)(1);
        if (hhh5845(status) != 0)
            return (double)(1);
        value = hhh14360(domain);
        if (hhh14815() != 0)
            return (double)(1);
        // With dby at 8 the penalty factor is 4, which multiplies log(count).
        penalty = dby(domain) * 0.5;
        return (value - log(count) * penalty);
    }
    /// <summary>
    /// Stores a learning rate only when it lies strictly between 0 and 1. The values 0 and 1 are
    /// both rejected.
    /// </summary>
    internal static unsafe hhh14831 hhh15147(hhh17010* domain, double
        learning_rate)
    {
        int condition;
        if (domain != null
            && learning_rate > 0 && learning_rate < 1) {
            condition = 0;
        } else {
            condition = 1;
        }
        if (hhh5845((hhh14831) (condition)) != 0) {
            return (hhh14831)(1);
        }
        ((domain->hhh15220)) = learning_rate;
        return (hhh14831)(0);
    }
    /// <summary>
    /// Returns -1 for a null domain.
    /// </summary>
    internal static unsafe double hhh15980(hhh17010* domain)
    {
        int condition;
        if (domain == null) {
            condition = 1;
        } else {
            condition = 0;
        }
        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (-1);
        }
        return (domain->hhh15220);
    }
    /// <summary>
    /// Stores a positive count. Zero is rejected along with a null domain.
    /// </summary>
    internal static unsafe hhh14831 hhh15664(hhh17010* domain, uint count)
    {
        hhh14831 status;
        if (domain != null && count > 0) {
            status = 0;
        } else status = (hhh14831)(1);
        if (hhh5845(status) != 0) {
            return (hhh14831)(1);
        }
        ((domain->hhh16325)) = ((int)(count));
        return (hhh14831)(0);
    }
    /// <summary>
    /// Returns -1 for a null domain.
    /// </summary>
    internal static unsafe int hhh5893(hhh17010* domain)
    {
        int condition;
        if (domain == null) {
            condition = 1;
        } else {
            condition = 0;
        }
        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (-1);
        }
        return (domain->hhh16325);
    }
    /// <summary>
    /// Copies every node table's hhh16562 doubles into backup, one table after another in list
    /// order. backup must hold the sum of all those sizes.
    /// </summary>
    internal static unsafe void dch(hhh17010* domain, double* backup)
    {
        hhh8851* node;
        double* tmp;
        hhh12146* table;
        tmp = backup;
        node = (domain->hhh14001);
        if (node != null)
            do {
                table = ((node->hhh16703));
                // Each double takes 8 bytes, so 8 * hhh16562 bytes are copied and the cursor moves
                // on by hhh16562 elements.
                memcpy(tmp, ((double*)(table->hhh15507)), ((uint)(table->hhh16562)) * 8);
                tmp = (double*)(tmp + (table->hhh16562));
                node = ((hhh8851*)(node->hhh15665));
            } while (node != null);
    }
    /// <summary>
    /// Reverses dch by writing the saved values back in the same list order, and then frees backup.
    /// The node list and the table sizes must be the same as when dch ran. A null backup does
    /// nothing.
    /// </summary>
    internal static unsafe void dci(hhh17010* domain, double* backup)
    {
        if (backup != null) {
            hhh8851* node;
            double* tmp;
            hhh12146* table;
            tmp = backup;
            node = (domain->hhh14001);
            if (node != null)
                do {
                    table = ((node->hhh16703));
                    memcpy(((double*)(table->hhh15507)), tmp, ((uint)(table->hhh16562)) * 8);
                    tmp = (double*)(tmp + (table->hhh16562));
                    node = ((hhh8851*)(node->hhh15665));
                } while (node != null);
            // backup is freed here, so the caller must not use it again after this call.
            free(backup);
        }
    }

    /// <summary>
    /// This and every similar pair below works the same way. The first function sets a static
    /// double to positive infinity, and its partner copies that field into a second one. The copy
    /// only holds the reset value if the partner runs after the reset.
    /// </summary>
    internal static void dcj()
    {

        ato
            = double.PositiveInfinity;
    }

    internal static void dck()
    {

        atq
            = ato;
    }

    internal static void dcl()
    {

        axm
            = double.PositiveInfinity;
    }

    internal static void dcm()
    {

        axo
            = axm;
    }

    /// <summary>
    /// Writes a code into the shared status slot and returns it unchanged, so a caller can record a
    /// result and test it in one expression.
    /// </summary>
    internal static hhh14831 hhh5845(hhh14831 e)
    {
        unsafe
        {
            ((hhh10935.hhh13318.hhh17758)) = ((int)(e));

        }
        return e;
    }

    /// <summary>
    /// Reads the code most recently written by hhh5845, for example the failure that a callee has
    /// just recorded.
    /// </summary>
    internal static hhh14831 hhh14815()
    {
        unsafe
        {
            return ((hhh14831)((hhh10935.hhh13318.hhh17758)));

        }
    }

    internal static void dco()
    {

        axs
            = double.PositiveInfinity;
    }

    internal static void dcp()
    {

        axu
            = axs;
    }

    /// <summary>
    /// Returns 0 at the first node in the hhh14424 chain for which hhh6968 returns 0. Otherwise it
    /// returns 1, which includes an empty chain.
    /// </summary>
    internal static unsafe int hhh16382(hhh17010* domain)
    {
        hhh9369* node;
        node = (domain->hhh14424);
        if (node != null)
            do {
                if (hhh6968(node) == 0)
                    return 0;
                node = ((hhh9369*)(node->hhh16473));
            } while (node != null);
        return (1);
    }

    /// <summary>
    /// Returns 1 when hhh15367 is nonzero, or when hhh12588 is 0 and hhh1245 is exactly 1.
    /// Otherwise it returns 0.
    /// </summary>
    internal static unsafe int dcq(hhh8851* decision)
    {
        if (hhh15367(decision) != 0)
            return 1;
        if (((decision->hhh12588)) == 0 && ((decision->hhh1245)) == 1)
            return 1;
        else return 0;
    }

    /// <summary>
    /// Returns 0 only for a node whose hhh12588 is 0 and whose hhh16428 is -2.
    /// </summary>
    internal static unsafe int dcr(hhh8851* decision)
    {
        if (((decision->hhh12588)) == 0) {
            if (((decision->hhh16428)) == -2)
                return 0;
            else return 1;
        } else return 1;
    }

    internal static void dct()
    {

        axw
            = double.PositiveInfinity;
    }

    internal static void dcu()
    {

        axy
            = axw;
    }

    /// <summary>
    /// Multiplies two unsigned values and saturates at 0xFFFFFFFF instead of wrapping. dcv(40, 3)
    /// gives 120, while dcv(2, 0x80000000) gives 0xFFFFFFFF because 0x80000000 is greater than
    /// 0xFFFFFFFF/2.
    /// </summary>
    internal static uint dcv(uint s1, uint s2)
    {
        int product;
        if (s1 != 0U && s2 > 0xFFFFFFFFU / s1) {
            product = (-1);
        } else {
            product = ((int)(s1 * s2));
        }
        return ((uint)(product));
    }

    /// <summary>
    /// Frees the hhh16498 buffer of each of the first count entries and then the array itself.
    /// count must be the number of entries that have been filled.
    /// </summary>
    internal static unsafe void dcw(evidence_structure* e_data, uint count)
    {
        evidence_structure* item;
        uint remaining;
        if (0U < count) {
            item = e_data;
            remaining = count;
            do {
                free(((void*)(item->hhh16498)));
                item = item + 1;
                remaining = remaining - 1U;
            } while (remaining > 0U);
        }
        free(((void*)(e_data)));
    }

    /// <summary>
    /// An entry with hhh1188 equal to 0 is handled alone. Otherwise it heads a group, and dcx runs
    /// on every member in its hhh1217/hhh1225 chain.
    /// </summary>
    internal static unsafe void dcy(evidence_structure* evidence)
    {
        if (((evidence->hhh1188)) == 0) {
            dcx(evidence);
        } else {
            evidence_structure* iive;
            iive = ((evidence_structure*)(evidence->hhh1217));
            if (iive != null)
                do {
                    dcx(iive);
                    iive = ((evidence_structure*)(iive->hhh1225));
                } while (iive != null);
        }
    }

    /// <summary>
    /// Applies hhh13413 to the node stored in hhh1187, following the same single-or-group rule as
    /// dcy.
    /// </summary>
    internal static unsafe void dcz(evidence_structure* evidence)
    {
        if (((evidence->hhh1188)) == 0) {
            hhh13413(((hhh8851*)(evidence->hhh1187)));
        } else {
            evidence_structure* iive;
            iive = ((evidence_structure*)(evidence->hhh1217));
            if (iive != null)
                do {
                    hhh13413(((hhh8851*)(iive->hhh1187)));
                    iive = ((evidence_structure*)(iive->hhh1225));
                } while (iive != null);
        }
    }

    /// <summary>
    /// Adds the binomial coefficients C(n,0) through C(n,k), with each term built from the last as
    /// term*(n-s+1)/s. For n = 4 and k = 2: 1 + 4 + 6 = 11. k = 0 gives 1.
    /// </summary>
    internal static uint ddb(uint n, uint k)
    {
        uint term;
        uint sum;
        uint step;
        uint factor;
        sum = (1U);
        step = (1U);
        factor = n;
        term = (1U);
        if (1U <= k) {
            do {
                // The product is formed in 64 bits and capped at 0xFFFFFFFF. Once factor reaches
                // zero the term is 0, so any steps past n add nothing.
                ulong wide = (ulong)term * factor / step;
                term = wide > 0xFFFFFFFFUL ? 0xFFFFFFFFU : (uint)wide;
                int next;
                // The running sum saturates: the -1 becomes 0xFFFFFFFF when cast to uint.
                if (term > 0xFFFFFFFFU - sum) {
                    next = (-1);
                } else {
                    next = ((int)(term + sum));
                }
                sum = ((uint)(next));
                step = step + 1U;
                factor = factor - 1U;
            } while (step <= k);
        }
        return (sum);
    }

    /// <summary>
    /// Recursively picks level entries from e_data[0..end) and writes one record per combination
    /// into data[index[0]]. One level writes C(end, level) records, and ddb adds up exactly these
    /// counts over levels 0 to k.
    /// </summary>
    internal static unsafe hhh14831 ddc(uint level, uint end, evidence_structure* e_data, hhh8851* X, uint x, hhh8851* Y, uint y, hhh17169* data, uint* index)
    {
        uint j;
        evidence_structure* ens;
        // At the leaf, every chosen entry is active. hhh6662 runs first, and its failure status is
        // passed up unchanged.
        if (level == 0U) {
            if (hhh6662(((hhh17010*)(X->hhh16443))
                , ((hhh16835)(11)), ((hhh16137)(20))) != 0)
                return hhh14815();
            // The record keeps its own position, X's value for state x, and Y's value for state y,
            // or 1 when there is no Y. index[0] then moves on to the next free slot.
            data[index[0]].hhh13937 = ((int)(index[0]));
            data[index[0]].hhh17510 = hhh15514(X, x);
            if (Y != null)
                data[index[0]].hhh16171 = hhh15514(Y, y);
            else    data[index[0]].hhh16171 = (double)(1);
            index[0] = index[0] + 1;
        } else {
            // The largest chosen index j runs from level-1 to end-1, and the recursion picks the
            // rest below j. For level 2 and end 3 this gives {0,1}, {0,2} and {1,2}.
            j = level - 1U;
            if (j < end) {
                ens = e_data + j;
                do {
                    dcy(ens);
                    // On failure the function returns before dcz runs for this entry.
                    if (ddc(level - 1U, j, e_data, X, x, Y, y, data
                        , index) != 0)
                        return hhh14815();
                    // dcz runs after the recursion and before the next j, so each entry that dcy
                    // touched is passed to dcz before the next one is tried.
                    dcz(ens);
                    j = j + 1U;
                    ens = ens + 1;
                } while (j < end);
            }
        }
        return (hhh14831)(0);
    }

    /// <summary>
    /// Same as ddd with grouping turned off, so each evidence entry is enumerated on its own.
    /// </summary>
    internal static unsafe hhh14831 hhh15384(hhh8851* X, uint x, hhh8851* Y, uint y, uint maxSize)
    {
        return ddd(X, x, Y, y, maxSize, 0);
    }

    /// <summary>
    /// Checks the state arguments, collects one entry per qualifying node, enumerates the evidence
    /// subsets through ddh, and frees the entries. Status 17 and the hhh10085/hhh12033/hhh6776 gate
    /// are separate failure paths.
    /// </summary>
    internal static unsafe hhh14831 ddd(hhh8851* X, uint x, hhh8851* Y, uint y, uint maxSize, int is_oobn)
    {
        int condition;
        hhh8851* node;
        uint groups;
        hhh17010* domain;
        evidence_structure* evidence;
        uint count;
        void* values;
        hhh14831 status;
        // X must be non-null, have hhh12588 equal to 0, and have state index x below hhh1245.
        if (X != null && ((X->hhh12588)) == 0 && x < ((uint)(X->hhh1245))) {
            condition = 0;
        } else condition = 1;
        if (hhh5845((hhh14831) (condition)) != 0) {
            return ((hhh14831)(1));
        }
        domain = ((hhh17010*)(X->hhh16443));
        // Without Y, y must be 0. With Y, Y must share X's domain and pass the same state checks.
        if (Y == null) {
            if (y == 0) {
                condition = 0;
            } else condition = 1;
        } else if (((hhh17010*)(Y->hhh16443)) == domain
        && ((Y->hhh12588)) == 0 && y < ((uint)(Y->hhh1245))) {
            condition = 0;
        } else condition = 1;
        // The int at byte offset 584 of the domain must be zero, even when the arguments are
        // otherwise valid.
        if (condition == 0 && *((int*)((byte*)domain + 584)) != 0) {
            condition = 1;
        }
        if (hhh5845((hhh14831) (condition)) != 0) {
            return ((hhh14831)(1));
        }
        // A zero int at byte offset 656 records and returns status 17.
        if (*((int*)((byte*)domain + 656)) == 0
            && hhh5845(((hhh14831)(17))) != 0) {
            return ((hhh14831)(17));
        }
        if (hhh10085(domain) != 0 && hhh12033(domain) == 0
            && hhh6776(domain) == 0) {
            // Room for hhh16557 entries of 40 bytes each is allocated, and dcv saturates the
            // product. hhh16557 must therefore be at least the number of nodes that pass the
            // filter below.
            evidence = ((evidence_structure*)(hhh15446(dcv(40U, (uint)(domain->hhh16557)))));
            count = (0U);
            if (evidence == null)
                return hhh14815();
            node = (domain->hhh14001);
            if (node != null) {
                    evidence_structure* iive;
                    iive = evidence;
                    do {
                        // Only nodes with hhh12588 >= 0 and a nonzero hhh15367 get an entry, so
                        // count can be smaller than the length of the node list.
                        if (((node->hhh12588)) >= 0 && hhh15367(node) != 0) {
                            // The node pointer is stored in an int field, and the group fields are
                            // cleared so that dcy and dcz treat the entry as standalone unless ddf
                            // links it.
                            iive->hhh1187 = ((int)(node));
                            iive->hhh16498 = 0;
                            iive->hhh1188 = 0;
                            iive->hhh1225 = 0;
                            iive->hhh1217 = 0;
                            // Nodes with positive hhh12588 keep the double hhh17607 at byte offset
                            // 16 of the entry. The others keep hhh16428 in hhh1189.
                            if (((node->hhh12588)) > 0) {
                                *((double*)((byte*)iive + 16)) = node->hhh17607;
                            } else {
                                iive->hhh1189 = ((node->hhh16428));
                                // A negative hhh16428 means the node's hhh1245 doubles are copied
                                // from hhh16561 into a buffer that belongs to this entry.
                                if (((node->hhh16428)) < 0) {
                                    values = hhh15446(dcv(8U
                                        , ((uint)(node->hhh1245))));
                                    iive->hhh16498 = ((int)(values));
                                    if (values == null) {
                                        // If the buffer allocation fails, only the count entries
                                        // filled so far are released. The current entry has not
                                        // yet been counted.
                                        dcw(evidence, count);
                                        return hhh14815();
                                    }
                                    memcpy(values, ((void*)(node->hhh16561)), ((uint)(node->hhh1245))
                                        * 8);
                                }
                            }
                            count = count + 1U;
                            iive = (evidence_structure*)(iive + 1);
                        }
                        node = ((hhh8851*)(node->hhh15665));
                    } while (node != null);
            }
            // In grouped mode, ddf reuses the front of the array as group heads, and both maxSize
            // and the range ddh enumerates become the group count.
            if (is_oobn != 0) {
                groups = ddf(evidence, count);
                if (maxSize > groups)
                    maxSize = groups;
                status = ddh(X, x, Y, y, maxSize, evidence, groups);
            } else {
                if (maxSize > count)
                    maxSize = count;
                status = ddh(X, x, Y, y, maxSize, evidence, count);
            }
            // The entries are freed on every path after ddh, and ddh's status is recorded before
            // it is returned.
            dcw(evidence, count);
            return hhh5845(status);
        }
        return hhh5845(((hhh14831)(1)));
    }

    /// <summary>
    /// Searches the first count group heads for one whose hhh1188 equals source. If none matches,
    /// slot count becomes a new head with an empty member chain, and count is returned, which tells
    /// the caller that a group was added.
    /// </summary>
    internal static unsafe uint dde(evidence_structure* e, uint count, hhh8851* source)
    {
        uint i;
        evidence_structure* b;
        i = 0U;
        if (0U < count) {
            b = e;
            do {
                if (b->hhh1188 == ((int)(source)))
                    return i;
                i = i + 1U;
                b = b + 1;
            } while (i < count);
        }

        (e + count)->hhh1188
            = ((int)(source));
        (e + count)->hhh1217
            = 0;
        return count;
    }

    /// <summary>
    /// Groups entries by the value dda gives for each entry's node. Heads occupy e[0..groups), and
    /// their member chains run through hhh1225. A head slot is also an entry, but heads and members
    /// use different fields, so nothing the member role needs is overwritten.
    /// </summary>
    internal static unsafe uint ddf(evidence_structure* e, uint length)
    {
        evidence_structure* ens;
        uint groups;
        uint k;
        groups = 0;
        if (0U < length) {
            ens = e;
            k = length;
            do {
                evidence_structure* group;
                // The number of groups never exceeds the number of entries processed, so the head
                // slot dde writes is always at or before the current entry.
                uint i = dde(e, groups, dda(((hhh8851*)(ens->hhh1187))));
                if (i == groups)
                    groups = groups + 1U;
                group = e + i;
                // Each entry is put at the front of its chain, so a chain lists its members newest
                // first. Sources s1, s2, s1 for A, B, C give 2 groups: e[0] holds C→A and e[1]
                // holds B.
                ens->hhh1225 = group->hhh1217;
                group->hhh1217 = ((int)(ens));
                ens = ens + 1;
                k = k - 1U;
            } while (k > 0U);
        }
        return (groups);
    }

    /// <summary>
    /// A comparator that orders records by the ratio of their second double slot to their third,
    /// largest first. It cross-multiplies instead of dividing. For a = {_,3,4} and b = {_,1,2}: 3*2
    /// = 6 &gt; 4*1 = 4, so -1 puts a first. The ordering assumes the third slots are positive.
    /// </summary>
    internal static unsafe int ddi(void* a, void* b)
    {
        int condition;
        int condition2;
        double left;
        double right;
        left = ((*((double*)a + 1))*(*((double*)b + 2)));
        right = ((*((double*)a + 2))*(*((double*)b + 1)));
        if (left > right) {
            condition = (-1);
        } else {
            if (left < right) {
                condition2 = 1;
            } else {
                condition2 = 0;
            }

            condition = condition2;
        }

        return (condition);
    }

    /// <summary>
    /// Returns the record count only once the hhh15479 record array exists. Otherwise it returns
    /// -1.
    /// </summary>
    internal static unsafe int hhh16808(hhh17010* domain)
    {
        hhh14831 status;
        if (domain != null && ((domain->hhh15479)) != 0) {
            status = 0;
        } else status = (hhh14831)(1);
        if (hhh5845(status) != 0) {
            return (-1);
        }
        return (domain->hhh15568);
    }

    /// <summary>
    /// Returns a record's hhh17510/hhh16171 ratio scaled by the domain ratio hhh16338/hhh16303.
    /// With values 0.2, 0.3, 0.5 and 0.4 this gives (0.2*0.3)/(0.5*0.4) = 0.3. An index at or past
    /// hhh15568 returns -1.
    /// </summary>
    internal static unsafe double hhh10979(hhh17010* domain, uint index)
    {
        hhh14831 status;
        hhh17169* entry;
        if (domain != null && index < ((uint)(domain->hhh15568))) {
            status = 0;
        } else status = (hhh14831)(1);
        if (hhh5845(status) != 0) {
            return (-1);
        }
        entry = ((hhh17169*)(domain->hhh15479)) + index;
        return ((domain->hhh16338)*(entry->hhh17510)
            / ((domain->hhh16303)*(entry->hhh16171)));
    }

    internal static void ddj()
    {

        aya
            = double.PositiveInfinity;
    }

    internal static void ddk()
    {

        ayc
            = aya;
    }

    /// <summary>
    /// Decodes a NUL-terminated UTF-8 buffer into a managed string. A null pointer returns null
    /// instead of an empty string.
    /// </summary>
    internal static unsafe string ddl(sbyte* str)
    {
        if (str == null)
            return null;
        int length;
        length = (int)strlen(str);
        return new string(str, 0, length, System.Text.Encoding.UTF8);

    }

    /// <summary>
    /// Counts entries up to the null terminator, then decodes each one with ddl. A list whose first
    /// slot is null gives an empty array, and a null list gives null.
    /// </summary>
    internal static unsafe string[] ddm(sbyte** list)
    {
        if (list == null)
            return null;
        uint i;
        uint length;
        sbyte** cursor;
        length = (0U);
        cursor = list;
        if ((*cursor != null)) {
            do {
                cursor = cursor + 1;
                length = length + 1U;
            } while ((*cursor != null));
        }
        string[] result;
        result = new string[length];
        i = (0U);
        if (0U < length) {
            do {
                result[i] = ddl(list[i]);
                i = i + 1U;
            } while (i < length);
        }
        return (result);
    }

    /// <summary>
    /// Builds a null-terminated array of the native pointers returned by hhh16133, one per list
    /// item in order. Each slot takes 4 bytes.
    /// </summary>
    internal static unsafe hhh8851** ddn(System.Collections.Generic.List<hhh10935.hhh13856> nodes)
    {
        int i;
        uint count;
        int size;
        hhh8851** array;
        unsafe
        {
            count = (((uint)(nodes.Count + 1)));
            // Count + 1 slots leave room for the terminator. A count above 1073741823 would
            // overflow the byte size, so -1, which becomes 0xFFFFFFFF, is requested instead.
            size = ((count > (1073741823U))) ? (-1): (((int)(count)) << 2);
            array = (hhh8851**)(hhh15446(((uint)(size))));
            i = (0);
            if (0 < nodes.Count) {

                do {
                    array[i] = (nodes[i].hhh16133());
                    i++;
                } while (i < nodes.Count);
            }


            array[nodes.Count] = null;
            return (array);
        }
    }


    /// <summary>
    /// Encodes a string as UTF-8 into a new unmanaged buffer that ends in a zero byte. A null
    /// string gives null, and the buffer is released with ddp.
    /// </summary>
    internal static unsafe sbyte* ddo(string str)
    {
        if (str == null)
            return (null);
        int i;
        byte[] byteArray;
        int bytes;
        int byteCount;
        sbyte* array;
        System.Text.Encoding enc = System.Text.Encoding.UTF8;
        byteArray = enc.GetBytes(str);
        byteCount = enc.GetByteCount(str);
        // One extra byte is reserved for the terminator, so "ab" needs 3 bytes.
        bytes = byteCount + 1;
        int size = (bytes > uint.MaxValue ? -1 : (int)bytes);
        array = (sbyte *)((hhh15446(((uint)(size)))));
        i = (0);
        if (0 < byteArray.Length) {

            do {
                array[i] = (sbyte)(byteArray[i]);
                i++;
            } while (i < byteArray.Length);
        }


        array[byteCount] = (0);
        return (array);
    }

    /// <summary>
    /// Releases a buffer made by ddo. A null pointer is ignored.
    /// </summary>
    internal static unsafe void ddp(sbyte* hstr)
    {
        if (hstr != null)
            free(((void*)(hstr)));
    }

    /// <summary>
    /// Frees each string up to the null terminator and then the list. list must be non-null and
    /// terminated.
    /// </summary>
    internal static unsafe void ddq(sbyte** list)
    {
        sbyte* item;
        sbyte** ns;
        ns = list;
        item = ns[0];
        if (item != null) {
            do {
                ddp(item);
                ns = ns + 1;
                item = ns[0];
            } while (item != null);
        }
        free((list));
    }

    /// <summary>
    /// Converts a managed array into a null-terminated array of UTF-8 buffers. Any null element
    /// makes the whole call return null.
    /// </summary>
    internal static unsafe sbyte** ddr(string[] managed)
    {
        uint vstr;
        sbyte** array;
        uint count;
        int size;
        count = (((uint)(managed.Length + 1)));
        size = ((count > (1073741823U))) ? (-1): (((int)(count)) << 2);
        array = (sbyte**)(hhh15446(((uint)(size))));
        vstr = (0U);
        if (0U < ((uint)(managed.Length))) {

            do {
                if (managed[vstr] == (null)) {
                    break;
                }
                array[vstr] = ((ddo(managed[vstr])));
                vstr = vstr + 1U;
            } while (vstr < (uint)(managed.Length));
        }
        // If the loop stopped at a null element, the slot is terminated there, so ddq frees only
        // the strings already converted and then the array. {"a", null, "b"} frees "a" and returns
        // null.
        if (vstr < ((uint)(managed.Length))) {
            array[vstr] = null;
            ddq(((array)));
            return (null);
        }
        array[managed.Length] = null;
        return (array);
    }

    internal static void ddu()
    {

        bas
            = double.PositiveInfinity;
    }

    internal static void ddv()
    {

        bau
            = bas;
    }

    /// <summary>
    /// Runs hhh10858 on expr between hhh15839 and hhh13065, and hands hhh13065 the value that
    /// hhh15839 returned. If hhh15839 returns null, hhh10858 is not called and null is returned.
    /// </summary>
    internal static unsafe sbyte* hhh10909(hhh13404* expr)
    {
        int condition;
        sbyte* saved;
        if (expr == null) {
            condition = 1;
        } else {
            condition = 0;
        }

        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (null);
        }
        saved = hhh15839();
        if (saved != null) {
            sbyte* mc = hhh10858(expr);
            hhh13065(saved);
            return (mc);
        }
        return (null);
    }

    internal static void deb()
    {

        baz
            = double.PositiveInfinity;
    }

    internal static void dec()
    {

        bbb
            = baz;
    }

    /// <summary>
    /// Grows the null-terminated node array in nodes[0] so that it has room for one more pointer
    /// plus the terminator. It must run before hhh8942 or hhh11918 adds a node.
    /// </summary>
    internal static unsafe hhh14831 hhh11328(hhh8851*** nodes)
    {
        hhh8851** new_nodes;
        uint size;
        uint factor;
        uint i = hhh14594(nodes[0]);
        factor = i + 2;
        // The size saturates to uint.MaxValue when (i+2)*4 would overflow.
        if (factor > 1073741823U) {
            size = uint.MaxValue;
        } else {
            size = factor << 2;
        }
        new_nodes = ((hhh8851**)(hhh10158(((void*)(nodes[0])), size)));
        // If the resize fails, nodes[0] is left unchanged and the stored status is returned.
        if (new_nodes == null)
            return hhh14815();
        // The terminator is written again at i, and slot i+1 is left for hhh11918 to set when it
        // appends.
        new_nodes[i] = null;
        nodes[0] = new_nodes;
        return (hhh14831)(0);
    }

    /// <summary>
    /// A node whose hhh12588 is 0 is put at the front, and every other node is appended. For [A, B,
    /// null] the entries move up one slot, including the null, giving [N, A, B, null]. Either way
    /// the array needs the extra slot that hhh11328 provides.
    /// </summary>
    internal static unsafe void hhh8942(hhh8851** nodes, hhh8851* node)
    {
        if (((node->hhh12588)) == 0) {
            hhh8851** iive;
            iive = (nodes + (hhh14594(nodes) + 1));
            if (iive > nodes) {
                do {
                    iive[0] = iive[-1];
                    iive = iive - 1;
                } while (iive > nodes);
            }
            nodes[0] = node;
        } else {
            hhh11918(nodes, node);
        }
    }

    /// <summary>
    /// Writes node at slot count and a new terminator at count + 1.
    /// </summary>
    internal static unsafe void hhh11918(hhh8851** nodes, hhh8851* node)
    {
        uint count;
        count = hhh14594(nodes);
        (nodes + count)[0] = node;
        (nodes + (count + 1))[0] = ((hhh8851*)(0));
    }

    internal static void ded()
    {

        bbd
            = double.PositiveInfinity;
    }

    internal static void dee()
    {

        bbf
            = bbd;
    }

    internal static void def()
    {

        bbh
            = double.PositiveInfinity;
    }

    internal static void deg()
    {

        bbj
            = bbh;
    }

    /// <summary>
    /// Flushes the domain's stream if one is set. A nonzero fflush result is reported as status 2,
    /// and no stream counts as success.
    /// </summary>
    internal static unsafe hhh14831 hhh6825(hhh17010* domain)
    {
        uint stream;
        stream = ((uint)(domain->hhh15556));
        if ((stream != 0) && fflush(stream) != 0) {
            return hhh5845(((hhh14831)(2)));
        }
        return hhh5845(((hhh14831)(0)));
    }

    internal static void deh()
    {

        bbl
            = double.PositiveInfinity;
    }

    internal static void dei()
    {

        bbn
            = bbl;
    }

    internal static void dej()
    {

        bbp
            = double.PositiveInfinity;
    }

    internal static void dek()
    {

        bbr
            = bbp;
    }

    /// <summary>
    /// Returns the list stored in hhh15585, creating it on first use as a single slot that holds a
    /// null terminator, which is an empty list. Later calls return the same list.
    /// </summary>
    internal static unsafe hhh14451** hhh10997(hhh12628* cc)
    {
        int condition;
        if (cc == null) {
            condition = 1;
        } else {
            condition = 0;
        }

        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (null);
        }
        // The field is written before the null check, so a failed allocation leaves it at 0, and
        // the next call tries again.
        if (((cc->hhh15585)) == 0) {
            void* block;
            block = (hhh15446(4));
            unsafe { cc->hhh15585 = ((int)(block)); }
            if (block == null)
                return (null);
            unsafe { ((hhh14451***)(cc->hhh15585))[0] = ((hhh14451**)(0)); }
        }
        return ((hhh14451**)(cc->hhh15585));
    }

    internal static void del()
    {

        bbt
            = double.PositiveInfinity;
    }

    internal static void dem()
    {

        bbv
            = bbt;
    }

    /// <summary>
    /// Returns the node's hhh13559 list, creating it on first use with hhh12067. A null result is
    /// stored as 0, so a later call tries again.
    /// </summary>
    internal static unsafe hhh8851** hhh16827(hhh8851* node)
    {
        int condition;
        hhh8851** list;
        uint table;
        if (node == null) {
            condition = 1;
        } else {
            condition = 0;
        }

        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (null);
        }
        table = ((uint)(node->hhh13559));
        if (table != 0)
            return ((hhh8851**)(table));
        list = hhh12067();
        node->hhh13559 = ((int)(list));
        return (list);
    }

    internal static void den()
    {

        bbx
            = double.PositiveInfinity;
    }

    internal static void deo()
    {

        bbz
            = bbx;
    }

    /// <summary>
    /// Returns hhh17976 only for a non-null node whose hhh12810 is 6. Any other input records
    /// status 1 and returns null.
    /// </summary>
    internal static unsafe hhh14451* hhh13696(hhh8851* instance)
    {
        hhh14831 status;
        if (instance != null && ((instance->hhh12810)) == 6) {
            status = 0;
        } else status = (hhh14831)(1);
        if (hhh5845(status) != 0) {
            return (null);
        }
        return ((instance->hhh17976));
    }

    internal static void dep()
    {

        bcb
            = double.PositiveInfinity;
    }

    internal static void deq()
    {

        bcd
            = bcb;
    }

    /// <summary>
    /// Passes the lookup to der once both cc and name are non-null.
    /// </summary>
    internal static unsafe hhh14451* hhh12401(hhh12628* cc, sbyte* name)
    {
        hhh14831 status;
        if (cc != null && name != null) {
            status = 0;
        } else status = (hhh14831)(1);
        if (hhh5845(status) != 0) {
            return (null);
        }
        return (der(cc, name));
    }

    internal static void des()
    {

        bcf
            = double.PositiveInfinity;
    }

    internal static void det()
    {

        bch
            = bcf;
    }

    /// <summary>
    /// Returns the hhh14117 field of a non-null w_class, or null with status 1.
    /// </summary>
    internal static unsafe hhh12628* hhh9229(hhh14451* w_class)
    {
        int condition;
        if (w_class == null) {
            condition = 1;
        } else {
            condition = 0;
        }

        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (null);
        }
        return ((w_class->hhh14117));
    }

    internal static void deu()
    {

        bcj
            = double.PositiveInfinity;
    }

    internal static void dev()
    {

        bcl
            = bcj;
    }

    /// <summary>
    /// Returns the hhh14364 list, creating it with hhh12067 on first use in the same way as
    /// hhh16827.
    /// </summary>
    internal static unsafe hhh8851** hhh13813(hhh14451* w_class)
    {
        int condition;
        hhh8851** list;
        uint table;
        if (w_class == null) {
            condition = 1;
        } else {
            condition = 0;
        }

        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (null);
        }
        table = ((uint)(w_class->hhh14364));
        if (table != 0)
            return ((hhh8851**)(table));
        list = hhh12067();
        unsafe { w_class->hhh14364 = ((int)(list)); }
        return (list);
    }

    internal static void dew()
    {

        bcn
            = double.PositiveInfinity;
    }

    internal static void dex()
    {

        bcp
            = bcn;
    }

    /// <summary>
    /// Returns the hhh15608 list, creating it with hhh12067 on first use. A null result leaves the
    /// field at 0.
    /// </summary>
    internal static unsafe hhh8851** hhh9538(hhh14451* w_class)
    {
        int condition;
        hhh8851** list;
        uint table;
        if (w_class == null) {
            condition = 1;
        } else {
            condition = 0;
        }

        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (null);
        }
        table = ((uint)(w_class->hhh15608));
        if (table != 0)
            return ((hhh8851**)(table));
        list = hhh12067();
        unsafe { w_class->hhh15608 = ((int)(list)); }
        return (list);
    }

    internal static void dey()
    {

        bcs
            = double.PositiveInfinity;
    }

    internal static void dez()
    {

        bcu
            = bcs;
    }

    internal static void dfa()
    {

        bcw
            = double.PositiveInfinity;
    }

    internal static void dfb()
    {

        bcy
            = bcw;
    }

    /// <summary>
    /// Returns the hhh14525 list, creating it with hhh12067 on first use. A null w_class records
    /// status 1.
    /// </summary>
    internal static unsafe hhh8851** hhh7712(hhh14451* w_class)
    {
        int condition;
        hhh8851** list;
        uint table;
        if (w_class == null) {
            condition = 1;
        } else {
            condition = 0;
        }

        hhh14831 status = (hhh14831) (condition);
        if (hhh5845(status) != 0) {
            return (null);
        }
        table = ((uint)(w_class->hhh14525));
        if (table != 0)
            return ((hhh8851**)(table));
        list = hhh12067();
        unsafe { w_class->hhh14525 = ((int)(list)); }
        return (list);
    }
}
