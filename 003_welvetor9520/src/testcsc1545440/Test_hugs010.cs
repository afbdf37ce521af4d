internal unsafe partial class Module1 {

/// <summary>
/// Adds strided float data into the double vector B, length entries at a time. Each ControlData
/// level is a 12-byte record: count at offset 0, stride at offset 4, the next level's record 12
/// bytes on. Levels above 0 recurse over count entries. At level 0, the next record's count and
/// stride give how many contiguous vectors of length floats are added per entry. Example: count 2,
/// next count 3, length 4 adds six 4-float vectors into B[0..3].
/// </summary>
internal static void AccumulateLeaves( float* A, double* B, uint length, ControlData* control_data, uint level ){
    uint n_var = (uint)(*(int*)control_data);
    uint stride = (uint)(*(int*)((byte*)control_data + 4));

    if(level == 0u) {
        // Both values come from the following record: m1 is how many vectors each entry holds, and
        // inner_stride is the float distance between them.
        uint m1 = (uint)(*(int*)((byte*)control_data + 12));
        uint inner_stride = (uint)(*(int*)((byte*)control_data + 16));

        for(; n_var > 0u; n_var--) {
            // A_var walks one entry's vectors, so A itself advances by the outer stride whatever
            // inner_stride is.
            float* A_var = A;

            for(uint j = 0u; j < m1; j++) {
                for(uint i = 0u; i < length; i++) B[i] = A_var[i] + B[i];
                A_var += inner_stride;
            }

            A += stride;
        }
    } else {
        // Every deeper call uses the next 12-byte record and shares the same B and length, so all
        // leaf vectors add into one output.
        ControlData* next = (ControlData*)((byte*)control_data + 12);
        uint k = level - 1u;

        for(; n_var > 0u; n_var--) {
            AccumulateLeaves( A, B, length, next, k );
            A += stride;
        }
    }
}

/// <summary>
/// Walks level1 outer levels and writes one zeroed-then-accumulated block of B per innermost outer
/// entry. It returns the position just past what it wrote, so recursive calls pack their blocks
/// back to back. The count at the last outer level sets the block length. level2 more levels below
/// are summed into it by AccumulateLeaves.
/// </summary>
internal static double* ZeroThenAccumulate( double* B, float* A, ControlData* control_data, uint level1, uint level2 ){
    uint n_var = (uint)(*(int*)control_data);
    uint stride = (uint)(*(int*)((byte*)control_data + 4));
    ControlData* next = (ControlData*)((byte*)control_data + 12);

    if(level1 == 0u) {
        // B must be cleared first because AccumulateLeaves only adds into it.
        for(uint m_var = 0u; m_var < n_var; m_var++) B[m_var] = 0d;

        AccumulateLeaves( A, B, n_var, next, level2 );
        B += n_var;
    } else {
        uint j = level1 - 1u;

        for(; n_var > 0u; n_var--) {
            // Reassigning B from the return value is what moves each sibling's block after the
            // previous one.
            B = ZeroThenAccumulate( B, A, next, j, level2 );
            A += stride;
        }
    }
    return B;
}

/// <summary>
/// Like AccumulateLeaves, except each output B[m] gets one contiguous run of floats summed before
/// it is added. At level 0 the run length is the next record's count, and the stride inside the run
/// is taken as 1. Example: next count 3, length 2: B[0] += A[0]+A[1]+A[2] and B[1] +=
/// A[3]+A[4]+A[5] for each entry.
/// </summary>
internal static void AccumulateChildSums( float* A, double* B, uint length, ControlData* control_data, uint level ){
    uint n_var = (uint)(*(int*)control_data);
    uint stride = (uint)(*(int*)((byte*)control_data + 4));

    if(level == 0u) {
        // One is subtracted because the first float of each run seeds b_var before the loop.
        uint m1 = (uint)(*(int*)((byte*)control_data + 12) - 1);

        for(; n_var > 0u; n_var--) {
            float* A_var = A;

            for(uint m_var = 0u; m_var < length; m_var++) {
                // The run is summed in double before touching B, so B sees a single addition per
                // run.
                double b_var = *A_var;
                A_var++;

                for(uint i = 0u; i < m1; i++) {
                    b_var = *A_var + b_var;
                    A_var++;
                }

                B[m_var] = B[m_var] + b_var;
            }

            A += stride;
        }
    } else {
        ControlData* next = (ControlData*)((byte*)control_data + 12);
        uint k = level - 1u;

        for(; n_var > 0u; n_var--) {
            AccumulateChildSums( A, B, length, next, k );
            A += stride;
        }
    }
}

/// <summary>
/// Same packing walk as ZeroThenAccumulate, but AccumulateChildSums fills each block, so every
/// output value is the sum of contiguous runs.
/// </summary>
internal static double* ZeroThenAccumulateSums( double* B, float* A, ControlData* control_data, uint level1, uint level2 ){
    uint n_var = (uint)(*(int*)control_data);
    uint stride = (uint)(*(int*)((byte*)control_data + 4));
    ControlData* next = (ControlData*)((byte*)control_data + 12);

    if(level1 == 0u) {
        for(uint m_var = 0u; m_var < n_var; m_var++) B[m_var] = 0d;

        AccumulateChildSums( A, B, n_var, next, level2 );
        B += n_var;
    } else {
        uint j = level1 - 1u;

        for(; n_var > 0u; n_var--) {
            B = ZeroThenAccumulateSums( B, A, next, j, level2 );
            A += stride;
        }
    }
    return B;
}

/// <summary>
/// Sums count elements spaced stride floats apart at this level, recursing through deeper levels
/// for each entry. The first element is read before any count is checked, so every level needs a
/// count of at least 1. Example: count 3, stride 4 at level 0 gives A[0]+A[4]+A[8], accumulated in
/// double.
/// </summary>
internal static double SumLeaves( float* A, ControlData* control_data, uint level ){
    uint n_var = (uint)(*(int*)((byte*)control_data + 4));
    // n1 is the number of elements after the first, which seeds b1.
    uint n1 = (uint)(*(int*)control_data - 1);
    double b1;

    if(level == 0u) {
        b1 = *A;
        for(; n1 > 0u; n1--) {
            A += n_var;
            b1 = *A + b1;
        }
        return b1;
    }

    ControlData* next = (ControlData*)((byte*)control_data + 12);
    b1 = SumLeaves( A, next, level - 1u );
    for(; n1 > 0u; n1--) {
        A += n_var;
        b1 = SumLeaves( A, next, level - 1u ) + b1;
    }
    return b1;
}

/// <summary>
/// Returns the largest leaf with the same walk as SumLeaves. Because NaN comparisons are false, a
/// NaN after the first element never replaces b1, but a NaN first element stays the result.
/// </summary>
internal static float MaxLeaf( float* A, ControlData* control_data, uint level ){
    uint n_var = (uint)(*(int*)((byte*)control_data + 4));
    uint n1 = (uint)(*(int*)control_data - 1);
    float b1;
    float x;

    if(level == 0u) {
        b1 = *A;
        for(; n1 > 0u; n1--) {
            A += n_var;
            x = *A;
            if(b1 < x) b1 = x;
        }
        return b1;
    }

    ControlData* next = (ControlData*)((byte*)control_data + 12);
    b1 = MaxLeaf( A, next, level - 1u );
    for(; n1 > 0u; n1--) {
        A += n_var;
        x = MaxLeaf( A, next, level - 1u );
        if(b1 < x) b1 = x;
    }
    return b1;
}

/// <summary>
/// Gathers the strided leaves into contiguous B in walk order and returns the position after the
/// last one written. Callers chain calls through that return value.
/// </summary>
internal static float* CopyLeavesFloat( float* B, float* A, ControlData* control_data, uint level ){
    uint n1 = (uint)(*(int*)control_data);
    uint n_var = (uint)(*(int*)((byte*)control_data + 4));

    if(level == 0u) {
        for(; n1 > 0u; n1--) {
            *B = *A;
            B++;
            A += n_var;
        }
    } else {
        ControlData* next = (ControlData*)((byte*)control_data + 12);
        uint j1 = level - 1u;

        for(; n1 > 0u; n1--) {
            B = CopyLeavesFloat( B, A, next, j1 );
            A += n_var;
        }
    }
    return B;
}

/// <summary>
/// Same gather as CopyLeavesFloat, widening each float to double as it is stored.
/// </summary>
internal static double* CopyLeavesToDouble( double* B, float* A, ControlData* control_data, uint level ){
    uint n1 = (uint)(*(int*)control_data);
    uint n_var = (uint)(*(int*)((byte*)control_data + 4));

    if(level == 0u) {
        for(; n1 > 0u; n1--) {
            *B = *A;
            B++;
            A += n_var;
        }
    } else {
        ControlData* next = (ControlData*)((byte*)control_data + 12);
        uint j1 = level - 1u;

        for(; n1 > 0u; n1--) {
            B = CopyLeavesToDouble( B, A, next, j1 );
            A += n_var;
        }
    }
    return B;
}

/// <summary>
/// Each table is read from offset 8 or 16 of the control block, falling back to the slot four bytes
/// further on when the first is null.
/// </summary>
internal static StatusCode CopyTable( GraphNode* node, ControlBlock* control ){
    NodeTable* to = *(NodeTable**)((byte*)control + 8);
    if(to == null) to = *(NodeTable**)((byte*)control + 12);

    NodeTable* conditional = *(NodeTable**)((byte*)control + 16);
    if(conditional == null) conditional = *(NodeTable**)((byte*)control + 20);

    // The flag at offset 12 of the first table is saved and both tables' flags are cleared for the
    // duration of the two calls below. Afterwards both get that saved value, so the second table
    // takes the first table's flag rather than its own.
    FlagState type = (FlagState)(*(int*)((byte*)to + 12));
    *(int*)((byte*)conditional + 12) = 0;
    *(int*)((byte*)to + 12) = 0;

    hhh14813( control );
    StatusCode x = hhh11694( control, &dmr, *(double**)((byte*)conditional + 44), null, 0u, 0u );

    *(int*)((byte*)conditional + 12) = (int)type;
    *(int*)((byte*)to + 12) = (int)type;
    // The flags are restored before this early return, so a failed call still leaves them set
    // back.
    if((int)x != 0) return x;

    // The byte count at offset 28 of the second table decides whether the buffer at offset 40 of
    // the first table is copied into the second's. A zero count skips both the copy and the final
    // call.
    uint length = (uint)(*(int*)((byte*)conditional + 28));
    if(length > 0u) {
        memcpy( *(void**)((byte*)conditional + 40), *(void**)((byte*)to + 40), length );
        if((int)hhh11694( control, &dmt, null, null, 0u, (uint)(*(int*)((byte*)conditional + 36)) ) != 0)
            return GetStatus();
    }

    return default(StatusCode);
}

/// <summary>
/// Writes the double blocks of a multilevel layout one after another into the output cursor held at
/// offset 4 of c, advancing that cursor. At level 0 the block size in bytes is the int at offset 12
/// times 8. Above level 0 the source moves by the int at offset 8 of c times the level's stride per
/// entry. Example: 5 and stride 2 step 10 doubles.
/// </summary>
internal static void StoreCgBlock( cg_control_t* c, double* A_c, ControlData* control_data, uint level ){
    if(level == 0u) {
        int size = *(int*)((byte*)c + 12) << 3;
        memcpy( *(void**)((byte*)c + 4), A_c, (uint)size );
        *(byte**)((byte*)c + 4) += size;
    } else {
        uint n1 = (uint)(*(int*)control_data);
        uint j1 = (uint)(*(int*)((byte*)c + 8) * *(int*)((byte*)control_data + 4));
        ControlData* next = (ControlData*)((byte*)control_data + 12);
        uint m_var = level - 1u;

        for(; n1 > 0u; n1--) {
            StoreCgBlock( c, A_c, next, m_var );
            A_c += j1;
        }
    }
}

/// <summary>
/// Runs the call with the given table placed temporarily at offset 8 of the control block. The
/// previous pointer is put back afterwards whatever status comes back.
/// </summary>
internal static StatusCode RunWithTable( NodeTable* table, double* data, ControlBlock* control ){
    NodeTable* p = *(NodeTable**)((byte*)control + 8);
    hhh14813( control );
    *(NodeTable**)((byte*)control + 8) = table;
    StatusCode x = hhh11694( control, &dmv, null, data, 0u, 0u );
    *(NodeTable**)((byte*)control + 8) = p;
    return x;
}

/// <summary>
/// Scatters the contiguous doubles of B back onto the strided float layout, adding each to the
/// float already there. The sum is rounded to float. The return value is the next unread position
/// in B, which lets recursive calls consume B in order.
/// </summary>
internal static double* AddDoublesIntoFloat( double* B, float* A, ControlData* control_data, uint level ){
    uint n1 = (uint)(*(int*)control_data);
    uint n_var = (uint)(*(int*)((byte*)control_data + 4));

    if(level == 0u) {
        for(; n1 > 0u; n1--) {
            *A = (float)(*A + *B);
            B++;
            A += n_var;
        }
    } else {
        ControlData* next = (ControlData*)((byte*)control_data + 12);
        uint j1 = level - 1u;

        for(; n1 > 0u; n1--) {
            B = AddDoublesIntoFloat( B, A, next, j1 );
            A += n_var;
        }
    }
    return B;
}

/// <summary>
/// Like SumLeaves, but when the pointer at offset 8 of a level's record is non-null, it holds one
/// float weight per entry of that level. Each entry's value or subtotal is then multiplied by its
/// weight. Example: weights {2,3}, values {1,4} give 2*1+3*4 = 14. A null pointer makes that level
/// a plain sum.
/// </summary>
internal static double WeightedSumLeaves( float* A, ControlData* control_data, uint level ){
    uint n_var = (uint)(*(int*)((byte*)control_data + 4));
    uint n1 = (uint)(*(int*)control_data - 1);
    float* c = *(float**)((byte*)control_data + 8);
    double b1;

    if(level == 0u) {
        if(c != null) {
            b1 = (double)(*c) * (double)(*A);
            for(; n1 > 0u; n1--) {
                A += n_var;
                // The weight pointer moves in step with A, so the weight array must hold at least
                // count entries.
                c++;
                b1 = (double)(*c) * (double)(*A) + b1;
            }
            return b1;
        }

        b1 = *A;
        for(; n1 > 0u; n1--) {
            A += n_var;
            b1 = *A + b1;
        }
        return b1;
    }

    ControlData* next = (ControlData*)((byte*)control_data + 12);
    if(c != null) {
        // Here the weight scales the whole subtotal returned for the entry, not the individual
        // leaves.
        b1 = WeightedSumLeaves( A, next, level - 1u ) * *c;
        for(; n1 > 0u; n1--) {
            A += n_var;
            c++;
            b1 = WeightedSumLeaves( A, next, level - 1u ) * *c + b1;
        }
        return b1;
    }

    b1 = WeightedSumLeaves( A, next, level - 1u );
    for(; n1 > 0u; n1--) {
        A += n_var;
        b1 = WeightedSumLeaves( A, next, level - 1u ) + b1;
    }
    return b1;
}

/// <summary>
/// Maximum of weighted values with the same weight rule as WeightedSumLeaves. Each product is
/// formed in double and then rounded to float before comparison. A negative weight can turn the
/// smallest child result into the largest product.
/// </summary>
internal static float WeightedMaxLeaves( float* A, ControlData* control_data, uint level ){
    uint n_var = (uint)(*(int*)((byte*)control_data + 4));
    uint n1 = (uint)(*(int*)control_data - 1);
    float* c = *(float**)((byte*)control_data + 8);
    float b1;
    float x;

    if(level == 0u) {
        if(c != null) {
            b1 = (float)((double)(*c) * (double)(*A));
            for(; n1 > 0u; n1--) {
                A += n_var;
                c++;
                x = (float)((double)(*c) * (double)(*A));
                if(b1 < x) b1 = x;
            }
            return b1;
        }

        b1 = *A;
        for(; n1 > 0u; n1--) {
            A += n_var;
            x = *A;
            if(b1 < x) b1 = x;
        }
        return b1;
    }

    ControlData* next = (ControlData*)((byte*)control_data + 12);
    if(c != null) {
        b1 = (float)((double)WeightedMaxLeaves( A, next, level - 1u ) * (double)(*c));
        for(; n1 > 0u; n1--) {
            A += n_var;
            c++;
            x = (float)((double)WeightedMaxLeaves( A, next, level - 1u ) * (double)(*c));
            if(b1 < x) b1 = x;
        }
        return b1;
    }

    b1 = WeightedMaxLeaves( A, next, level - 1u );
    for(; n1 > 0u; n1--) {
        A += n_var;
        x = WeightedMaxLeaves( A, next, level - 1u );
        if(b1 < x) b1 = x;
    }
    return b1;
}

/// <summary>
/// If the table's node list at offset 20 matches nodes, hhh15252 is asked for a table and the int
/// at offset 16 of the result is set to 1. Otherwise a new table is built from the domain at offset
/// 4 and then passed to hhh17616. Null is returned if either step fails.
/// </summary>
internal static NodeTable* CreateEvidenceNode( NodeTable* table, GraphNode** nodes, ElementKind equilibrium, EvidenceMode evidence_mode, int use_evidence ){
    if(AreNodeListsEqual( *(GraphNode***)((byte*)table + 20), nodes ) != 0) {
        NodeTable* p = hhh15252( table, 0 );
        if(p == null) {
            return null;
        }
        *(int*)((byte*)p + 16) = 1;
        return p;
    }

    NodeTable* where = hhh13204( *(Domain**)((byte*)table + 4), nodes, (FlagState)0, (EdgeMode)1, 1, 0 );
    if(where == null) {
        return null;
    }
    if((int)hhh17616( table, where, equilibrium, evidence_mode, use_evidence ) != 0) {
        // The newly built table is handed to hhh14751 before returning null, so a failed second
        // step does not leave it behind.
        hhh14751( where );
        return null;
    }

    return where;
}

/// <summary>
/// Walks level1 outer levels of two arrays that share one layout. It writes one dot product per
/// innermost outer entry into consecutive slots of B and returns the slot after the last one.
/// </summary>
internal static double* DotProductLevels( double* B, float* A1, float* A2, ControlData* control_data, uint level1, uint level2 ){
    uint n_var = (uint)(*(int*)control_data);
    uint n1 = (uint)(*(int*)((byte*)control_data + 4));
    ControlData* next = (ControlData*)((byte*)control_data + 12);

    if(level1 == 0u) {
        for(; n_var > 0u; n_var--) {
            *B = DotProductLeaves( A1, A2, next, level2 );
            B++;
            // A1 and A2 advance by the same stride because both arrays are indexed through the
            // same ControlData.
            A1 += n1;
            A2 += n1;
        }
    } else {
        uint k = level1 - 1u;

        for(; n_var > 0u; n_var--) {
            B = DotProductLevels( B, A1, A2, next, k, level2 );
            A1 += n1;
            A2 += n1;
        }
    }
    return B;
}

/// <summary>
/// Sums the products of matching elements of A1 and A2 in double over all levels below. A count of
/// zero at any level adds nothing, so an empty layout gives 0.
/// </summary>
internal static double DotProductLeaves( float* A1, float* A2, ControlData* control_data, uint level ){
    uint n_var = (uint)(*(int*)control_data);
    uint n1 = (uint)(*(int*)((byte*)control_data + 4));
    double z = 0d;

    if(level == 0u) {
        for(; n_var > 0u; n_var--) {
            z = (double)(*A1) * (double)(*A2) + z;
            A1 += n1;
            A2 += n1;
        }
    } else {
        ControlData* next = (ControlData*)((byte*)control_data + 12);
        uint k = level - 1u;

        for(; n_var > 0u; n_var--) {
            z = DotProductLeaves( A1, A2, next, k ) + z;
            A1 += n1;
            A2 += n1;
        }
    }
    return z;
}

/// <summary>
/// Stores the element-wise products of A1 and A2 into contiguous B in walk order, returning the
/// position after the last product.
/// </summary>
internal static double* MultiplyLeavesInto( double* B, float* A1, float* A2, ControlData* control_data, uint level ){
    uint n_var = (uint)(*(int*)control_data);
    uint n1 = (uint)(*(int*)((byte*)control_data + 4));

    if(level == 0u) {
        for(; n_var > 0u; n_var--) {
            *B = (double)(*A1) * (double)(*A2);
            B++;
            A1 += n1;
            A2 += n1;
        }
    } else {
        ControlData* next = (ControlData*)((byte*)control_data + 12);
        uint k = level - 1u;

        for(; n_var > 0u; n_var--) {
            B = MultiplyLeavesInto( B, A1, A2, next, k );
            A1 += n1;
            A2 += n1;
        }
    }
    return B;
}

/// <summary>
/// Positive infinity is the starting value for a running minimum: any finite candidate compares
/// below it.
/// </summary>
internal static void ResetPendingMinA(  ){

    PendingMinA = double.PositiveInfinity;

}

/// <summary>
/// Copies whatever minimum is pending at this moment. The order of ResetPendingMinA, the updates,
/// and CommitMinA therefore decides what gets committed.
/// </summary>
internal static void CommitMinA(  ){

    CommittedMinA = PendingMinA;

}

internal static double GetNodeValueFirst( GraphNode* node ){
    return hhh16089( node, 0 );
}

internal static double GetNodeValueSecond( GraphNode* node ){
    return hhh11139( node, 0 );
}

internal static void ResetPendingMinB(  ){

    PendingMinB = double.PositiveInfinity;

}

internal static void CommitMinB(  ){

    CommittedMinB = PendingMinB;

}

/// <summary>
/// Null is written through the slot pointer returned by doc for category 9 before dob is called on
/// the node.
/// </summary>
internal static void ResetNodeList( GraphNode* node, GraphNode** list ){
    *(GraphNode**)doc( node, (NodeCategory)9, list ) = null;

    dob( node );
}

/// <summary>
/// Copies the null-terminated list at offset 20 of node into work, then adds node and a null
/// terminator. work therefore needs room for the list length plus two entries. A null list gives
/// just node followed by null.
/// </summary>
internal static void CopyListAndAppend( GraphNode* node, GraphNode** work ){
    GraphNode** w = work;
    GraphNode** p = *(GraphNode***)((byte*)node + 20);

    if(p != null) {
        while(*p != null) {
            *w = *p;
            w++;
            p++;
        }
    }

    w[0] = node;
    w[1] = null;
}

/// <summary>
/// Both calls remove: node leaves the list at offset 24 of parent, and parent leaves the list at
/// offset 20 of node.
/// </summary>
internal static void LinkParentChild( GraphNode* node, GraphNode* parent ){
    RemoveNode( *(GraphNode***)((byte*)parent + 24), node );
    RemoveNode( *(GraphNode***)((byte*)node + 20), parent );
}

/// <summary>
/// Returns the first decision in the null-terminated list for which doh reports nonzero, or null if
/// none does. The whole list is passed along with each candidate.
/// </summary>
internal static GraphNode* FindReadyDecision( GraphNode** all_decisions, GraphNode** work ){
    GraphNode** decisions = all_decisions;

    while(*decisions != null) {
        if(doh( *decisions, all_decisions, work ) != 0) {
            return *decisions;
        }
        decisions++;
    }

    return null;
}

/// <summary>
/// First handles every ready decision, re-searching from the start after each removal because the
/// list has just shrunk. Returns 1 once the list is empty. Otherwise it calls dog on each remaining
/// decision and repeats while any call reports nonzero. It returns 0 when a full pass changes
/// nothing and decisions remain.
/// </summary>
internal static int PropagateDecisions( GraphNode** all_decisions, GraphNode** work ){
    int x;

    do {
        GraphNode* d = FindReadyDecision( all_decisions, work );
        while(d != null) {
            dog( d, work );
            RemoveNode( all_decisions, d );
            d = FindReadyDecision( all_decisions, work );
        }

        if(all_decisions == null || *all_decisions == null) {
            return 1;
        }

        x = 0;
        for(GraphNode** decisions = all_decisions; *decisions != null; decisions++) {
            if(dog( *decisions, work ) != 0) {
                x = 1;
            }
        }
    } while(x != 0);

    return 0;
}

internal static StatusCode RunDomainPassA( Domain* domain ){
    // The buffer holds three pointer-sized slots per node, taking the count at offset 568 plus
    // one. Example: 9 gives k = 30 and 120 bytes.
    uint k = (uint)((*(int*)((byte*)domain + 568) + 1) * 3);
    int size;

    // Values above 2^30-1 would no longer fit in 32 bits once multiplied by 4, so size is set to
    // -1 for them instead.
    if(k > 1073741823u) {
        size = -1;
    } else {
        size = (int)k << 2;
    }

    GraphNode** decisions = (GraphNode**)hhh15446( (uint)size );
    if(decisions != null) {
        GraphNode** backup = doq( domain );
        if(backup != null) {
            GraphNode** y = decisions;

            // Nodes are walked through the next pointer at offset 312. Those whose kind at offset
            // 4 is 8 are gathered at the front of the buffer as a null-terminated list.
            for(GraphNode* z = *(GraphNode**)((byte*)domain + 564); z != null; z = *(GraphNode**)((byte*)z + 312)) {
                if(*(int*)((byte*)z + 4) == 8) {
                    *y = z;
                    y++;
                }
            }

            *y = null;
            *(int*)((byte*)domain + 728) = PropagateDecisions( decisions, decisions + *(int*)((byte*)domain + 584) + 1 );

            free( decisions );

            // The lists at offset 20 are cloned before RestoreLinks runs, so the copies hold their
            // state after propagation and the node lists then return to their saved contents.
            StatusCode p = AllocateNodeBufferA( domain );
            RestoreLinks( backup );
            return p;
        }
    }

    // Reached when either allocation failed; the status comes from GetStatus.
    free( decisions );
    return GetStatus();
}

/// <summary>
/// Same procedure as RunDomainPassA, with the result at offset 732, buffers at offset 132, and a
/// per-node backup restored by RestoreNodeBuffers.
/// </summary>
internal static StatusCode RunDomainPassB( Domain* domain ){
    uint k = (uint)((*(int*)((byte*)domain + 568) + 1) * 3);
    int size;

    if(k > 1073741823u) {
        size = -1;
    } else {
        size = (int)k << 2;
    }

    GraphNode** decisions = (GraphNode**)hhh15446( (uint)size );
    if(decisions != null) {
        GraphNode*** backup = dos( domain );
        if(backup != null) {
            GraphNode** y = decisions;

            for(GraphNode* z = *(GraphNode**)((byte*)domain + 564); z != null; z = *(GraphNode**)((byte*)z + 312)) {
                if(*(int*)((byte*)z + 4) == 8) {
                    *y = z;
                    y++;
                }
            }

            *y = null;
            *(int*)((byte*)domain + 732) = PropagateDecisions( decisions, decisions + *(int*)((byte*)domain + 584) + 1 );

            free( decisions );

            StatusCode p = AllocateNodeBufferB( domain );
            RestoreNodeBuffers( domain, backup );
            return p;
        }
    }

    free( decisions );
    return GetStatus();
}

/// <summary>
/// Gives every kind-8 node its own clone of the list at offset 20, stored at offset 128. On the
/// first failed clone, every non-null buffer at offset 128 across all nodes is freed and cleared,
/// so none are kept. The result at offset 728 is then set to -1.
/// </summary>
internal static StatusCode AllocateNodeBufferA( Domain* domain ){
    for(GraphNode* z = *(GraphNode**)((byte*)domain + 564); z != null; z = *(GraphNode**)((byte*)z + 312)) {
        if(*(int*)((byte*)z + 4) == 8) {
            GraphNode** p = CloneNodeList( *(GraphNode***)((byte*)z + 20) );
            *(GraphNode***)((byte*)z + 128) = p;
            if(p == null) {
                for(GraphNode* w = *(GraphNode**)((byte*)domain + 564); w != null; w = *(GraphNode**)((byte*)w + 312)) {
                    void* buffer = *(void**)((byte*)w + 128);
                    if(buffer != null) {
                        free( buffer );
                        *(void**)((byte*)w + 128) = null;
                    }
                }

                *(int*)((byte*)domain + 728) = -1;
                return GetStatus();
            }
        }
    }

    return default(StatusCode);
}

/// <summary>
/// Counterpart of AllocateNodeBufferA using offset 132 and setting the result at offset 732 to -1
/// on failure.
/// </summary>
internal static StatusCode AllocateNodeBufferB( Domain* domain ){
    for(GraphNode* z = *(GraphNode**)((byte*)domain + 564); z != null; z = *(GraphNode**)((byte*)z + 312)) {
        if(*(int*)((byte*)z + 4) == 8) {
            GraphNode** p = CloneNodeList( *(GraphNode***)((byte*)z + 20) );
            *(GraphNode***)((byte*)z + 132) = p;
            if(p == null) {
                for(GraphNode* w = *(GraphNode**)((byte*)domain + 564); w != null; w = *(GraphNode**)((byte*)w + 312)) {
                    void* buffer = *(void**)((byte*)w + 132);
                    if(buffer != null) {
                        free( buffer );
                        *(void**)((byte*)w + 132) = null;
                    }
                }

                *(int*)((byte*)domain + 732) = -1;
                return GetStatus();
            }
        }
    }

    return default(StatusCode);
}

/// <summary>
/// Writes owner, then the null-terminated list p including its terminator, and returns the slot
/// after it. A null p writes owner followed by a single null. This is the record layout that
/// RestoreLinks reads.
/// </summary>
internal static GraphNode** CopyListWithOwner( GraphNode* owner, GraphNode** p, GraphNode** q ){
    *q = owner;
    q++;

    if(p == null) {
        *q = null;
        q++;
    } else {
        GraphNode* m1;
        do {
            m1 = *p;
            *q = m1;
            q++;
            p++;
        } while(m1 != null);
    }

    return q;
}

/// <summary>
/// Reads records of a node followed by a null-terminated list until a record starts with null, then
/// frees the buffer. The saved entries are written in place into the node's existing arrays, so
/// those arrays must be long enough.
/// </summary>
internal static void RestoreLinks( GraphNode** backup ){
    GraphNode** n_var = backup;
    GraphNode* previous = null;

    if(*backup != null) {
        do {
            GraphNode* m_var = *n_var;
            n_var++;

            GraphNode** m1;
            // A kind-8 node's first record goes to its list at offset 20. A record repeating the
            // node just handled, or any other node, goes to offset 24.
            if(*(int*)((byte*)m_var + 4) == 8 && m_var != previous) {
                m1 = *(GraphNode***)((byte*)m_var + 20);
            } else {
                m1 = *(GraphNode***)((byte*)m_var + 24);
            }

            if(m1 != null) {
                GraphNode* m2;
                do {
                    m2 = *n_var;
                    *m1 = m2;
                    m1++;
                    n_var++;
                } while(m2 != null);
            } else {
                // With no target list, the record holds only its terminator, so one slot is
                // skipped.
                n_var++;
            }

            previous = m_var;
        } while(*n_var != null);
    }

    free( backup );
}

internal static void RestoreNodeBuffers( Domain* domain, GraphNode*** backup ){
    for(GraphNode* p = *(GraphNode**)((byte*)domain + 564); p != null; p = *(GraphNode**)((byte*)p + 312)) {
        // Slots are indexed by the node number at offset 12 times 2, read at -2 and -1, so numbers
        // start at 1. Example: node 3 uses slots 4 and 5.
        GraphNode*** entry = backup + *(int*)((byte*)p + 12) * 2;

        // A non-null saved list replaces the current one, which is freed; null slots leave the
        // node's list untouched.
        if(entry[-2] != null) {
            free( *(void**)((byte*)p + 20) );
            *(GraphNode***)((byte*)p + 20) = entry[-2];
        }
        if(entry[-1] != null) {
            free( *(void**)((byte*)p + 24) );
            *(GraphNode***)((byte*)p + 24) = entry[-1];
        }
    }

    free( backup );
}

internal static void ResetPendingMinC(  ){

    PendingMinC = double.PositiveInfinity;

}

internal static void CommitMinC(  ){

    CommittedMinC = PendingMinC;

}

/// <summary>
/// The count at offset 8 is decremented before hhh10036 is called; a null expression does nothing.
/// </summary>
internal static void ReleaseExpr( Expression2* expr ){
    if(expr != null) {

    *(int*)((byte*)expr + 8) = *(int*)((byte*)expr + 8) - 1;
    hhh10036( expr );

    }
}

/// <summary>
/// Searches depth first and stops at the first match. Kinds 114 and above are treated as leaves;
/// lower kinds keep a null-terminated child array at offset 16.
/// </summary>
internal static int ContainsOperator( Expression2* e, ExprOperator op ){
    int kind = *(int*)e;

    if((int)op == kind) {
        return 1;
    }
    if(kind < 114) {
        for(Expression2** ep = *(Expression2***)((byte*)e + 16); *ep != null; ep++) {
            if(ContainsOperator( *ep, op ) != 0) {
                return 1;
            }
        }
    }

    return 0;
}

/// <summary>
/// Kinds 114, 115 and 117 always pass. Kind 116 passes only when the node at offset 16 is node
/// itself or is found in parents. Every other kind passes only if all its children do, so one
/// failing leaf fails the whole tree.
/// </summary>
internal static int IsSatisfiedByParents( Expression2* e, GraphNode* node, GraphNode** parents ){
    switch(*(int*)e) {
    case 114:
    case 115:
    case 117:
        return 1;
    case 116:
        GraphNode* n_var = *(GraphNode**)((byte*)e + 16);
        if(n_var != node && ContainsNode( n_var, parents ) == 0) {
            return 0;
        }
        return 1;
    default:
        for(Expression2** ep = *(Expression2***)((byte*)e + 16); *ep != null; ep++) {
            if(IsSatisfiedByParents( *ep, node, parents ) == 0) {
                return 0;
            }
        }
        return 1;
    }
}

internal static void ResetPendingMinD(  ){

    PendingMinD = double.PositiveInfinity;

}

internal static void CommitMinD(  ){

    CommittedMinD = PendingMinD;

}

/// <summary>
/// Rewrites, in place, every kind-116 leaf that refers to old so that it refers to w_new. Other
/// leaf kinds are left alone, and all other kinds are searched through their child arrays.
/// </summary>
internal static void ReplaceNodeInExpr( Expression2* expr, GraphNode* old, GraphNode* w_new ){
    if(expr == null) return;

    switch(*(int*)expr) {
    case 114:
    case 115:
    case 117:
        return;
    case 116:
        if(*(GraphNode**)((byte*)expr + 16) == old) {
            *(GraphNode**)((byte*)expr + 16) = w_new;
        }
        return;
    }

    for(Expression2** ek = *(Expression2***)((byte*)expr + 16); *ek != null; ek++) {
        ReplaceNodeInExpr( *ek, old, w_new );
    }
}

internal static void ResetPendingMinE(  ){

    PendingMinE = double.PositiveInfinity;

}

internal static void CommitMinE(  ){

    CommittedMinE = PendingMinE;

}

/// <summary>
/// A null model passes code 1 to SetStatus, a non-null one 0. If SetStatus returns nonzero, -1 is
/// returned before the model is read; otherwise the int at offset 20 is returned.
/// </summary>
internal static int GetModelSize( Model* model ){
    int m_var;

    if(model == null) {

    m_var = 1;

    } else {

    m_var = 0;

    }
    if((int)SetStatus( (StatusCode)m_var ) != 0) {

    return -1;

    }

    return *(int*)((byte*)model + 20);
}

internal static void ResetPendingMinF(  ){

    PendingMinF = double.PositiveInfinity;

}
}
