/*
 * Provides static helpers that work on native graph-model structures through raw pointers. They
 * cover packed triangular tables, parameter-count scores, domain setting getters and setters,
 * evidence enumeration and ranking, conversion between managed strings and native UTF-8 buffers,
 * and lazily created null-terminated node lists. All of them share one status code held in
 * ErrorState.Code: most entry points call SetStatus before they return. A sentinel result (-1,
 * null or 1.0) means the caller must read GetStatus before any later call overwrites it. Evidence
 * ranking runs in this order: ComputeEvidenceInternal collects entries, LinkEvidenceSources
 * optionally groups them, RankEvidence runs, and FreeEvidenceArray releases everything.
 */
using NativeInterop;
using System;
using System.Collections.Generic;
using System.Text;

internal partial class Module1
{
  /// <summary>
  /// Works in place on qc, which holds one block per index i starting at i*(i+3)/2. The first slot
  /// of each block is divided by v, and the following i+1 slots have products of first slots
  /// subtracted from them. The result is then passed through SweepColumn for every index from 1
  /// upward.
  /// </summary>
  internal static unsafe StatusCode FactorTable(NodeTable* table, double* qc, double v, int sweep0)
  {
    uint num1 = 0U;
    uint dimension = (uint) table->Dimension;
    if (0U < dimension)
    {
      do
      {
        // Block start for index num1, for example 0, 2, 5 and 9 for num1 = 0 through 3; each block
        // is num1+2 slots long.
        uint num3 = (num1 + 3U) * num1 >> 1;
        // num5 keeps the undivided first-slot value; the subtractions below multiply by it, not by
        // the divided value.
        double num5 = qc[num3];
        qc[num3] = num5 / v;
        // Index 0 gets only the division unless sweep0 is nonzero.
        if (num1 > 0U || sweep0 != 0)
        {
          uint column = 0U;
          do
          {
            uint num6;
            if (column > num1)
            {
              num6 = num1 + ((column + 3U) * column >> 1) + 1U;
            }
            else
            {
              num6 = column + num3 + 1U;
            }
            // Example for num1 = 2 (num3 = 5): qc[6] -= qc[0]*num5, qc[7] -= qc[2]*num5 and qc[8]
            // -= qc[5]*num5, where qc[5] already holds num5/v.
            qc[num6] = qc[num6] - qc[(column + 3U) * column >> 1] * num5;
            ++column;
          }
          while (column <= num1);
          // Last slot of the block, the one paired with num1 itself; it is clamped so it never
          // ends below zero.
          double* numPtr = qc + (num3 + num1) + 1;
          if (*numPtr < 0.0)
            *numPtr = 0.0;
        }
        ++num1;
      }
      while (num1 < dimension);
    }
    // Starts at 1 and stops at the first failing column, returning that column's recorded status
    // instead of Ok.
    uint num7 = 1;
    uint count = (uint) table->Dimension;
    while (num7 < count)
    {
      if (SweepColumn(table, num7, qc, sweep0) != StatusCode.Ok)
        return GetStatus();
      ++num7;
    }
    return SetStatus(StatusCode.Ok);
  }

  /// <summary>
  /// Maps a pair onto the block layout used by FactorTable. A pair with a zero gives the block
  /// start of the other index: (0,2) and (2,0) both give 5. Two nonzero indices give slot smaller+1
  /// of the larger index's block: (1,2) gives 5+1+1 = 7 and (2,2) gives 8.
  /// </summary>
  internal static unsafe uint TriangularIndex(NodeTable* table, uint i, uint j)
  {
    uint num;
    if (i > 0U)
    {
      if (j > 0U)
      {
        if (j > i)
          return i + ((j + 3U) * j >> 1) + 1U;
        return j + ((i + 3U) * i >> 1) + 1U;
      }
      num = i;
    }
    else
      num = j;
    return (num + 3U) * num >> 1;
  }

  internal static unsafe double GetTriangularValue(NodeTable* table, double* phi, uint i, uint j)
  {
    // The (0,0) pair yields the constant 1.0 without reading phi.
    return i <= 0U && j <= 0U ? 1.0 : phi[TriangularIndex(table, i, j)];
  }

  internal static unsafe StatusCode SetTolerance(Domain* domain, double tolerance)
  {
    // Rejects a null domain or a negative tolerance with Usage; zero is accepted. The value is
    // stored where GetTolerance reads it back.
    if (SetStatus(domain != null && tolerance >= 0.0 ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return StatusCode.Usage;
    *(double*) ((long) domain + 792L) = tolerance;
    return StatusCode.Ok;
  }

  internal static unsafe double GetTolerance(Domain* domain)
  {
    // -1.0 is the failure result; a valid tolerance is never negative, so it cannot collide with a
    // stored value.
    if (SetStatus(domain == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return -1.0;
    return *(double*) ((long) domain + 792L);
  }

  internal static unsafe StatusCode SetSampleCount(Domain* domain, uint count)
  {
    // Unlike SetSampleSize, any count including zero is accepted here.
    if (SetStatus(domain == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return StatusCode.Usage;
    *(int*) ((long) domain + 800L) = (int) count;
    return StatusCode.Ok;
  }

  internal static unsafe int GetSampleCount(Domain* domain)
  {
    if (SetStatus(domain == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return -1;
    return *(int*) ((long) domain + 800L);
  }

  /// <summary>
  /// Returns 0.0 when there are no cases. If any GetCaseWeight call leaves a non-Ok status, it
  /// returns 1.0 at once and that status stays set for the caller.
  /// </summary>
  internal static unsafe double SumCaseWeights(Domain* domain)
  {
    double num1 = 0.0;
    uint num2 = 0;
    uint caseCount = (uint) domain->CaseCount;
    while (num2 < caseCount)
    {
      num1 = GetCaseWeight(domain, num2) + num1;
      if (GetStatus() != StatusCode.Ok)
        return 1.0;
      ++num2;
    }
    return num1;
  }

  internal static unsafe int ContainsCase(Domain* domain, uint case_index)
  {
    // Only nodes with Kind >= 0 are checked; the first one without a value for the case gives 0,
    // and an empty node list gives 1.
    for (GraphNode* node = domain->FirstNode; node != null; node = node->Next)
    {
      if (node->Kind >= 0 && HasCaseValue(node, case_index) == 0)
        return 0;
    }
    return 1;
  }

  /// <summary>
  /// k must be at least one, because the first element is read before the count is decremented.
  /// </summary>
  internal static unsafe float MaxOfFloats(float* p, uint k)
  {
    float num1 = *p;
    --k;
    ++p;
    while (k > 0U)
    {
      if (num1 < *p)
        num1 = *p;
      --k;
      ++p;
    }
    return num1;
  }

  internal static unsafe double CountFreeParameters(Domain* domain)
  {
    double num = 0.0;
    for (GraphNode* node = domain->FirstNode; node != null; node = node->Next)
    {
      // Only Category 7 nodes count. Kind 0 adds Size - Size/StateCount, so Size 12 with 3 states
      // adds 8; other kinds add (Dimension+1)*Size, so Dimension 2 with Size 4 adds 12.
      if (node->Category == 7)
      {
        NodeTable* table = node->Table;
        if (node->Kind == 0)
        {
          int size = table->Size;
          num = (double) (uint) (size - (int) ((uint) size / (uint) node->StateCount)) + num;
        }
        else
        {
          num = (double) (uint) ((table->Dimension + 1) * table->Size) + num;
        }
      }
    }
    return num;
  }

  internal static unsafe double ComputePenalizedScore(Domain* domain)
  {
    // Log-likelihood minus one unit per free parameter; 1.0 signals failure and GetStatus holds
    // the cause.
    double num = ComputeLogLikelihood(domain);
    if (GetStatus() != StatusCode.Ok)
      return 1.0;
    return num - CountFreeParameters(domain);
  }

  internal static unsafe double ComputeLogScore(Domain* domain)
  {
    double num1 = domain != null ? GetEffectiveCaseCount(domain) : 0.0;
    // The effective case count must be positive because its logarithm scales the penalty below.
    StatusCode e = domain != null && num1 > 0.0 ? StatusCode.Ok : StatusCode.Usage;
    if (SetStatus(e) != StatusCode.Ok)
      return 1.0;
    double num2 = ComputeLogLikelihood(domain);
    if (GetStatus() != StatusCode.Ok)
      return 1.0;
    // Penalty is half the parameter count times ln(N): 8 parameters and N = 100 give 4 * 4.605 =
    // 18.42 subtracted.
    double num3 = CountFreeParameters(domain) * 0.5;
    return num2 - Math.Log(num1) * num3;
  }

  internal static unsafe StatusCode SetLearningRate(
    Domain* domain,
    double learning_rate)
  {
    // The rate must lie strictly between 0 and 1; both ends are rejected.
    if (SetStatus(domain != null && learning_rate > 0.0 && learning_rate < 1.0 ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return StatusCode.Usage;
    *(double*) ((long) domain + 824L) = learning_rate;
    return StatusCode.Ok;
  }

  internal static unsafe double GetLearningRate(Domain* domain)
  {
    if (SetStatus(domain == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return -1.0;
    return *(double*) ((long) domain + 824L);
  }

  internal static unsafe StatusCode SetSampleSize(Domain* domain, uint count)
  {
    // Zero is rejected here, whereas SetSampleCount accepts it.
    if (SetStatus(domain != null && count > 0U ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return StatusCode.Usage;
    *(int*) ((long) domain + 832L) = (int) count;
    return StatusCode.Ok;
  }

  internal static unsafe int GetSampleSize(Domain* domain)
  {
    if (SetStatus(domain == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return -1;
    return *(int*) ((long) domain + 832L);
  }

  /// <summary>
  /// backup must hold the sum of every node's table Size in floats. Tables are packed back to back
  /// in node-list order, and RestoreWeights reads them in the same order, so the list must not
  /// change between the two calls.
  /// </summary>
  internal static unsafe void SaveWeights(Domain* domain, float* backup)
  {
    float* target = backup;
    for (GraphNode* node = domain->FirstNode; node != null; node = node->Next)
    {
      NodeTable* table = node->Table;
      memcpy((void*) target, (void*) table->Values, (uint) (table->Size << 2));
      target += table->Size;
    }
  }

  internal static unsafe void RestoreWeights(Domain* domain, float* backup)
  {
    // A null backup is a no-op. Otherwise the buffer is freed after copying, so the caller must
    // not use or free it again.
    if (backup == null)
      return;
    float* source = backup;
    for (GraphNode* node = domain->FirstNode; node != null; node = node->Next)
    {
      NodeTable* table = node->Table;
      memcpy((void*) table->Values, (void*) source, (uint) (table->Size << 2));
      source += table->Size;
    }
    free((void*) backup);
  }

  /// <summary>
  /// Each Reset/Store pair works the same way: Reset puts +infinity into the default field, and
  /// Store copies that default into the live field. Calling Reset then Store clears the live value.
  /// </summary>
  internal static void ResetSearchBest()
  {
    Module1.SearchBestDefault = double.PositiveInfinity;
  }

  internal static void StoreSearchBest()
  {
    Module1.SearchBest = Module1.SearchBestDefault;
  }

  internal static void ResetSearchLimit()
  {
    Module1.SearchLimitDefault = double.PositiveInfinity;
  }

  internal static void StoreSearchLimit()
  {
    Module1.SearchLimit = Module1.SearchLimitDefault;
  }

  /// <summary>
  /// Overwrites the single shared code and returns it, so callers can test the result inline. Any
  /// later SetStatus replaces an earlier failure.
  /// </summary>
  internal static StatusCode SetStatus(StatusCode e)
  {
    ErrorState.Code = (int) e;
    return e;
  }

  internal static StatusCode GetStatus()
  {
    return (StatusCode) ErrorState.Code;
  }

  internal static void ResetSearchCost()
  {
    Module1.SearchCostDefault = double.PositiveInfinity;
  }

  internal static void StoreSearchCost()
  {
    Module1.SearchCost = Module1.SearchCostDefault;
  }

  /// <summary>
  /// Returns 1 when there are no chains; otherwise returns 0 at the first chain whose link is not
  /// clear.
  /// </summary>
  internal static unsafe int IsChainClear(Domain* domain)
  {
    for (Chain* chain = domain->Chains; chain != null; chain = chain->Next)
    {
      if (IsLinkClear(chain) == 0)
        return 0;
    }
    return 1;
  }

  internal static unsafe int IsDecisionFixed(GraphNode* decision)
  {
    // A decision counts as fixed when ResolveNodeState reports a state, or when it is Kind 0 with
    // only one state to choose.
    return ResolveNodeState(decision) != 0 ? 1 : (decision->Kind == 0 && decision->StateCount == 1 ? 1 : 0);
  }

  internal static unsafe int IsDecisionActive(GraphNode* decision)
  {
    if (decision->Kind != 0)
      return 1;
    // Nodes of nonzero kind always count as active; a Kind 0 node is inactive only when
    // SelectedState is -2.
    return decision->SelectedState == -2 ? 0 : 1;
  }

  internal static void ResetBoundA()
  {
    Module1.BoundADefault = double.PositiveInfinity;
  }

  internal static void StoreBoundA()
  {
    Module1.BoundA = Module1.BoundADefault;
  }

  internal static uint MultiplyChecked(uint s1, uint s2)
  {
    // Saturates instead of wrapping: uint.MaxValue/40 is 107374182, so 40 times 200000000 returns
    // uint.MaxValue rather than a small wrapped size. A zero operand gives 0.
    return s1 == 0 || s2 <= uint.MaxValue / s1 ? s1 * s2 : uint.MaxValue;
  }

  /// <summary>
  /// Frees the presampling buffer of the first count entries, then the array itself; entries
  /// without a copy carry a null buffer.
  /// </summary>
  internal static unsafe void FreeEvidenceArray(evidence_structure* e_data, uint count)
  {
    evidence_structure* entry = e_data;
    uint num = count;
    while (num > 0U)
    {
      free((void*) entry->presampling);
      ++entry;
      --num;
    }
    free((void*) e_data);
  }

  internal static unsafe void ClearEvidence(evidence_structure* evidence)
  {
    // A null source marks a single entry; otherwise this is a group head, and every member linked
    // through nextMember is handled.
    if (evidence->source == null)
    {
      ClearEvidenceEntry(evidence);
    }
    else
    {
      for (evidence_structure* member = evidence->firstMember; member != null; member = member->nextMember)
        ClearEvidenceEntry(member);
    }
  }

  internal static unsafe void ReleaseEvidence(evidence_structure* evidence)
  {
    // Mirrors ClearEvidence over the same entry or group, retracting findings on each member's
    // node after the recursive step returns.
    if (evidence->source == null)
    {
      RetractNodeFindings(evidence->decision);
    }
    else
    {
      for (evidence_structure* member = evidence->firstMember; member != null; member = member->nextMember)
        RetractNodeFindings(member->decision);
    }
  }

  /// <summary>
  /// Sums binomial coefficients C(count,k) for k = 0..limit, each built from the previous one and
  /// the total capped at uint.MaxValue. For count 4 and limit 2: 1 + 4 + 6 = 11. Once k passes
  /// count the term becomes 0, so count 2 with limit 3 still gives 4.
  /// </summary>
  internal static uint ComputeCombinations(uint count, uint limit)
  {
    uint num1 = 1;
    uint num2 = 1;
    uint num3 = count;
    uint num4 = 1;
    if (num2 <= limit)
    {
      do
      {
        num4 = num4 * num3 / num2;
        num1 = num4 > uint.MaxValue - num1 ? uint.MaxValue : num4 + num1;
        ++num2;
        --num3;
      }
      while (num2 <= limit);
    }
    return num1;
  }

  internal static unsafe StatusCode EnumerateEvidence(
    uint level,
    uint end,
    evidence_structure* e_data,
    GraphNode* X,
    uint x,
    GraphNode* Y,
    uint y,
    Record* data,
    uint* index)
  {
    // Base case: runs Propagate and writes one record holding X's belief in state x and Y's belief
    // in state y, or 1 when Y is null. It then advances the shared index, so data must have room
    // for every combination.
    if (level == 0U)
    {
      if (Propagate(X->Owner, ElementKind.Sum, EvidenceMode.Normal) != StatusCode.Ok)
        return GetStatus();
      int recordIndex = (int) *index;
      data[recordIndex].Index = recordIndex;
      data[*index].Numerator = GetBelief(X, x);
      data[*index].Denominator = Y != null ? GetBelief(Y, y) : 1f;
      ++*index;
    }
    else
    {
      uint num = level - 1U;
      // Picks entry num, recurses with end = num so later picks have strictly smaller indices,
      // then undoes the pick. Level 2 with end 3 visits {1,0}, {2,0} and {2,1}, which is C(3,2) =
      // 3 records.
      if (num < end)
      {
        evidence_structure* numPtr = e_data + num;
        do
        {
          ClearEvidence(numPtr);
          if (EnumerateEvidence(level - 1U, num, e_data, X, x, Y, y, data, index) != StatusCode.Ok)
            return GetStatus();
          ReleaseEvidence(numPtr);
          ++num;
          ++numPtr;
        }
        while (num < end);
      }
    }
    return StatusCode.Ok;
  }

  internal static unsafe StatusCode ComputeEvidence(
    GraphNode* X,
    uint x,
    GraphNode* Y,
    uint y,
    uint limit)
  {
    return ComputeEvidenceInternal(X, x, Y, y, limit, 0);
  }

  internal static unsafe StatusCode ComputeEvidenceInternal(
    GraphNode* X,
    uint x,
    GraphNode* Y,
    uint y,
    uint limit,
    int is_oobn)
  {
    // X must be a Kind 0 node and x a valid state of it; Y is optional, but a null Y requires y =
    // 0.
    if (SetStatus(X != null && X->Kind == 0 && x < (uint) X->StateCount ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return StatusCode.Usage;
    Domain* domain = X->Owner;
    bool valid = Y == null ? y == 0U : Y->Owner == domain && Y->Kind == 0 && y < (uint) Y->StateCount;
    if (SetStatus(valid && *(int*) ((long) domain + 584L) == 0 ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return StatusCode.Usage;
    // SetStatus(NotCompiled) never equals Ok, so a zero in this domain field always returns
    // NotCompiled.
    if (*(int*) ((long) domain + 656L) == 0 && SetStatus(StatusCode.NotCompiled) != StatusCode.Ok)
      return StatusCode.NotCompiled;
    StatusCode status;
    // Evidence is ranked only when all three domain checks pass; otherwise the result is Usage.
    if (AllEquilibriumNeutral(domain) != 0 && HasPendingWork(domain) == 0 && HasPendingChildren(domain) == 0)
    {
      // MultiplyChecked saturates the request so a huge node count cannot wrap to a small
      // allocation.
      evidence_structure* e_data = (evidence_structure*) AllocateMemory(MultiplyChecked(40U, (uint) domain->NodeCount));
      uint e_size = 0;
      if (e_data == null)
        return GetStatus();
      evidence_structure* entry = e_data;
      for (GraphNode* node = domain->FirstNode; node != null; node = node->Next)
      {
        // Only nodes with Kind >= 0 that ResolveNodeState reports as set get an entry, so e_size
        // may be smaller than NodeCount.
        if (node->Kind >= 0 && ResolveNodeState(node) != 0)
        {
          entry->decision = node;
          entry->presampling = null;
          entry->source = null;
          entry->nextMember = null;
          entry->firstMember = null;
          if (node->Kind > 0)
          {
            entry->Weight = node->Value;
          }
          else
          {
            int state = node->SelectedState;
            entry->lastState = state;
            // A negative selected state means no single state is chosen, so the node's state
            // values are copied into presampling for later use.
            if (state < 0)
            {
              void* values = AllocateMemory(MultiplyChecked(4U, (uint) node->StateCount));
              entry->presampling = (float*) values;
              if (values == null)
              {
                // e_size does not yet count the current entry, so only the fully built entries are
                // released.
                FreeEvidenceArray(e_data, e_size);
                return GetStatus();
              }
              memcpy(values, (void*) node->StateValues, (uint) (node->StateCount << 2));
            }
          }
          ++e_size;
          ++entry;
        }
      }
      if (is_oobn != 0)
      {
        // Groups entries by source node; limit is clamped to the group count, so RankEvidence
        // never picks more items than exist.
        uint length = LinkEvidenceSources(e_data, e_size);
        if (limit > length)
          limit = length;
        status = RankEvidence(X, x, Y, y, limit, e_data, length);
      }
      else
      {
        if (limit > e_size)
          limit = e_size;
        status = RankEvidence(X, x, Y, y, limit, e_data, e_size);
      }
      // Uses e_size, not the group count, because every entry's presampling buffer must be freed.
      FreeEvidenceArray(e_data, e_size);
      return SetStatus(status);
    }
    return SetStatus(StatusCode.Usage);
  }

  /// <summary>
  /// Group heads occupy the first count slots of the same array. A new group overwrites only the
  /// source and firstMember fields of slot count, which member entries never use.
  /// </summary>
  internal static unsafe uint FindOrAddSource(evidence_structure* e, uint count, GraphNode* source)
  {
    for (uint num = 0; num < count; ++num)
    {
      if (e[num].source == source)
        return num;
    }
    evidence_structure* entry = e + count;
    entry->source = source;
    entry->firstMember = null;
    return count;
  }

  internal static unsafe uint LinkEvidenceSources(evidence_structure* e, uint length)
  {
    uint num = 0;
    evidence_structure* entry = e;
    uint remaining = length;
    while (remaining > 0U)
    {
      // Example: entries A(s1), B(s2), C(s1) give slot 0 = {C, A} and slot 1 = {B}, and 2 is
      // returned. Members are prepended, so each group lists them in reverse order.
      uint index = FindOrAddSource(e, num, GetSourceNode(entry->decision));
      if (index == num)
        ++num;
      evidence_structure* group = e + index;
      entry->nextMember = group->firstMember;
      group->firstMember = entry;
      ++entry;
      --remaining;
    }
    return num;
  }

  /// <summary>
  /// Comparator ordering records by descending Numerator/Denominator through cross-multiplication.
  /// a = 0.6/0.3 against b = 0.5/0.5 gives 0.30 &gt; 0.15, so -1 puts a first. The order matches
  /// the ratios only while denominators are positive.
  /// </summary>
  internal static unsafe int CompareRatios(void* a, void* b)
  {
    float num = ((Record*) a)->Numerator * ((Record*) b)->Denominator;
    float other = ((Record*) a)->Denominator * ((Record*) b)->Numerator;
    return num > other ? -1 : (num < other ? 1 : 0);
  }

  internal static unsafe int GetRecordCount(Domain* domain)
  {
    if (SetStatus(domain != null && domain->Records != null ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return -1;
    return domain->RecordCount;
  }

  internal static unsafe float ComputeRecordRatio(Domain* domain, uint index)
  {
    if (SetStatus(domain != null && index < (uint) domain->RecordCount ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return -1f;
    Record* record = domain->Records + index;
    // Scales the record's ratio by the stored totals, computed in double then narrowed: totals 2
    // and 4 with a record of 0.3/0.6 give (2*0.3)/(4*0.6) = 0.25.
    return (float) ((double) domain->NumeratorTotal * (double) record->Numerator / ((double) domain->DenominatorTotal * (double) record->Denominator));
  }

  internal static void ResetBoundB()
  {
    Module1.BoundBDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundB()
  {
    Module1.BoundB = Module1.BoundBDefault;
  }

  internal static unsafe string PtrToManagedString(sbyte* str)
  {
    if (str == null)
      return null;
    int byteCount = (int) strlen(str);
    // Reads strlen bytes up to the terminator and decodes them as UTF-8.
    return new string(str, 0, byteCount, Encoding.UTF8);
  }

  internal static unsafe string[] PtrArrayToStrings(sbyte** list)
  {
    if (list == null)
      return null;
    uint index1 = 0;
    // Counts pointers up to the null terminator, which is not copied into the result.
    for (sbyte** numPtr = list; *numPtr != null; ++numPtr)
    {
      ++index1;
    }
    string[] strArray = new string[(int) index1];
    uint index2 = 0;
    while (index2 < index1)
    {
      strArray[(int) index2] = PtrToManagedString(list[index2]);
      ++index2;
    }
    return strArray;
  }

  internal static unsafe GraphNode** BuildNodePointerArray(List<NodeHandle> nodes)
  {
    uint count = (uint) (nodes.Count + 1);
    // Allocates one slot per node plus a null terminator. The size saturates to uint.MaxValue when
    // count << 2 would overflow.
    GraphNode** result = (GraphNode**) AllocateMemory(count > 1073741823U ? uint.MaxValue : count << 2);
    for (int index = 0; index < nodes.Count; ++index)
    {
      result[index] = nodes[index].GetPointer();
    }
    result[nodes.Count] = null;
    return result;
  }

  internal static unsafe sbyte* StringToUtf8Native(string str)
  {
    if (str == null)
      return null;
    UTF8Encoding utF8Encoding = new UTF8Encoding();
    byte[] bytes = utF8Encoding.GetBytes(str);
    int byteCount = utF8Encoding.GetByteCount(str);
    // One extra byte holds the terminating zero; the caller releases the buffer with
    // FreeNativeString.
    sbyte* numPtr = (sbyte*) AllocateMemory((uint) (byteCount + 1));
    for (int index = 0; index < bytes.Length; ++index)
    {
      numPtr[index] = (sbyte) bytes[index];
    }
    numPtr[byteCount] = (sbyte) 0;
    return numPtr;
  }

  internal static unsafe void FreeNativeString(sbyte* hstr)
  {
    if (hstr == null)
      return;
    free((void*) hstr);
  }

  internal static unsafe void FreeNativeStringArray(sbyte** list)
  {
    sbyte** numPtr = list;
    while (*numPtr != null)
    {
      FreeNativeString(*numPtr);
      ++numPtr;
    }
    free((void*) list);
  }

  internal static unsafe sbyte** StringArrayToNative(string[] managed)
  {
    uint count = (uint) (managed.Length + 1);
    sbyte** numPtr = (sbyte**) AllocateMemory(count > 1073741823U ? uint.MaxValue : count << 2);
    for (uint index = 0; index < (uint) managed.Length; ++index)
    {
      // A null element ends the array at that slot, frees every string converted so far and the
      // array itself, and returns null.
      if (managed[(int) index] == null)
      {
        numPtr[index] = null;
        FreeNativeStringArray(numPtr);
        return null;
      }
      numPtr[index] = StringToUtf8Native(managed[(int) index]);
    }
    numPtr[managed.Length] = null;
    return numPtr;
  }

  internal static void ResetBoundC()
  {
    Module1.BoundCDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundC()
  {
    Module1.BoundC = Module1.BoundCDefault;
  }

  internal static unsafe sbyte* FormatExpression(Expression2* expr)
  {
    if (SetStatus(expr == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return null;
    // The locale handle returned here is handed back to RestoreLocale right after formatting,
    // before returning. When it is null, nothing is formatted.
    sbyte* locale = SetNeutralLocale();
    if (locale != null)
    {
      sbyte* text = ExpressionToString(expr);
      RestoreLocale(locale);
      return text;
    }
    return null;
  }

  internal static void ResetBoundD()
  {
    Module1.BoundDDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundD()
  {
    Module1.BoundD = Module1.BoundDDefault;
  }

  internal static unsafe StatusCode ResizeNodeList(GraphNode*** nodes)
  {
    // CountNodes excludes the terminator. The new size is count+2 slots, room for one more node
    // plus the terminator: 3 nodes give 5 slots, 20 bytes. On failure *nodes is left unchanged.
    uint count = CountNodes(*nodes);
    uint required = count + 2U;
    uint size;
    if (required > 1073741823U)
    {
      size = uint.MaxValue;
    }
    else
    {
      size = required << 2;
    }
    GraphNode** numPtr1 = (GraphNode**) ReallocateMemory(*nodes, size);
    if (numPtr1 == null)
      return GetStatus();
    numPtr1[count] = null;
    *nodes = numPtr1;
    return StatusCode.Ok;
  }

  internal static unsafe void InsertNode(GraphNode** nodes, GraphNode* node)
  {
    if (node->Kind == 0)
    {
      // Kind 0 nodes go to the front. Every entry, including the terminator, shifts one slot right
      // starting from slot count+1, so [A,B,null] becomes [N,A,B,null]. This needs the spare slot
      // that ResizeNodeList provides.
      GraphNode** numPtr2 = nodes + CountNodes(nodes) + 1;
      while (numPtr2 > nodes)
      {
        GraphNode** numPtr3 = numPtr2 - 1;
        *numPtr2 = *numPtr3;
        numPtr2 = numPtr3;
      }
      *nodes = node;
    }
    else
      AppendNode(nodes, node);
  }

  internal static unsafe void AppendNode(GraphNode** nodes, GraphNode* node)
  {
    uint num = CountNodes(nodes);
    nodes[num] = node;
    nodes[num + 1U] = null;
  }

  internal static void ResetBoundE()
  {
    Module1.BoundEDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundE()
  {
    Module1.BoundE = Module1.BoundEDefault;
  }

  internal static void ResetBoundF()
  {
    Module1.BoundFDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundF()
  {
    Module1.BoundF = Module1.BoundFDefault;
  }

  internal static unsafe StatusCode FlushOutput(Domain* domain)
  {
    // A domain without an output file counts as flushed; only a nonzero fflush result yields Io.
    return domain->OutputFile != null && fflush(domain->OutputFile) != 0 ? SetStatus(StatusCode.Io) : SetStatus(StatusCode.Ok);
  }

  internal static void ResetBoundG()
  {
    Module1.BoundGDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundG()
  {
    Module1.BoundG = Module1.BoundGDefault;
  }

  internal static void ResetBoundH()
  {
    Module1.BoundHDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundH()
  {
    Module1.BoundH = Module1.BoundHDefault;
  }

  internal static unsafe Category2** GetOrCreateCategoryList(Context* cc)
  {
    if (SetStatus(cc == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return null;
    if (cc->Categories == null)
    {
      // A zero first value makes the new list read as empty. On allocation failure the field stays
      // null, so the next call tries again.
      void* memory = AllocateMemory(4U);
      cc->Categories = (Category2**) memory;
      if (memory == null)
        return null;
      *(uint*) memory = 0U;
    }
    return cc->Categories;
  }

  internal static void ResetBoundI()
  {
    Module1.BoundIDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundI()
  {
    Module1.BoundI = Module1.BoundIDefault;
  }

  internal static unsafe GraphNode** GetOrCreateNodeList(GraphNode* node)
  {
    if (SetStatus(node == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return null;
    // The list is created once and cached on the node; if creation returns null, the field stays
    // null and is retried on the next call.
    if (node->NodeList != null)
      return node->NodeList;
    GraphNode** list = CreateEmptyNodeList();
    node->NodeList = list;
    return list;
  }

  internal static void ResetBoundJ()
  {
    Module1.BoundJDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundJ()
  {
    Module1.BoundJ = Module1.BoundJDefault;
  }

  internal static unsafe Category2* GetInstanceClass(GraphNode* instance)
  {
    // Only Category 6 nodes carry an instance class; any other node gives Usage and null.
    if (SetStatus(instance != null && instance->Category == 6 ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return null;
    return instance->InstanceClass;
  }

  internal static void ResetBoundK()
  {
    Module1.BoundKDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundK()
  {
    Module1.BoundK = Module1.BoundKDefault;
  }

  internal static unsafe Category2* FindCategory(Context* cc, sbyte* name)
  {
    if (SetStatus(cc != null && name != null ? StatusCode.Ok : StatusCode.Usage) != StatusCode.Ok)
      return null;
    return FindCategoryInternal(cc, name);
  }

  internal static void ResetBoundL()
  {
    Module1.BoundLDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundL()
  {
    Module1.BoundL = Module1.BoundLDefault;
  }

  internal static unsafe Context* GetCategoryContext(Category2* w_class)
  {
    if (SetStatus(w_class == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return null;
    return w_class->subdomain;
  }

  internal static void ResetBoundM()
  {
    Module1.BoundMDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundM()
  {
    Module1.BoundM = Module1.BoundMDefault;
  }

  internal static unsafe GraphNode** GetCategoryBucketOne(Category2* w_class)
  {
    if (SetStatus(w_class == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return null;
    // Same lazy pattern as GetOrCreateNodeList, cached in the instances field;
    // GetCategoryBucketTwo does the same with temp_instances.
    if (w_class->instances != null)
      return w_class->instances;
    GraphNode** list = CreateEmptyNodeList();
    w_class->instances = list;
    return list;
  }

  internal static void ResetBoundN()
  {
    Module1.BoundNDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundN()
  {
    Module1.BoundN = Module1.BoundNDefault;
  }

  internal static unsafe GraphNode** GetCategoryBucketTwo(Category2* w_class)
  {
    if (SetStatus(w_class == null ? StatusCode.Usage : StatusCode.Ok) != StatusCode.Ok)
      return null;
    if (w_class->temp_instances != null)
      return w_class->temp_instances;
    GraphNode** list = CreateEmptyNodeList();
    w_class->temp_instances = list;
    return list;
  }

  internal static void ResetBoundO()
  {
    Module1.BoundODefault = double.PositiveInfinity;
  }

  internal static void StoreBoundO()
  {
    Module1.BoundO = Module1.BoundODefault;
  }

  internal static void ResetBoundP()
  {
    Module1.BoundPDefault = double.PositiveInfinity;
  }

  internal static void StoreBoundP()
  {
    Module1.BoundP = Module1.BoundPDefault;
  }
}
