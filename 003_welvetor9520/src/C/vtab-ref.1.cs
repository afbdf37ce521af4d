/*
 * Sizes the domain's shared scratch buffer, maps index pairs into triangular storage, picks a
 * propagation routine, and reduces float tables into doubles. The reducers walk a chain of
 * ControlData records placed 12 bytes apart, each holding a count at offset 0 and a stride at 4.
 * The level argument says how many records to descend, and each call returns the advanced output
 * pointer so that results are written contiguously.
 */
using System;using static System.Runtime.CompilerServices.RuntimeHelpers;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static void ResetBkr()
	{
		bkr = double.PositiveInfinity;
	}
	internal static void CopyBkrToBkt()
	{
		bkt = bkr;
	}


	internal static uint CheckedMultiplyUInt(uint s1, uint s2)
	{
		int result;
		if (s1 != 0 && s2 > uint.MaxValue / s1) result = -1;
		else result = (int)(s1 * s2);
		return (uint)result;
	}


	/// <summary>
	/// Grows the buffer at domain offset 620 only when the table's field at 32 times count exceeds
	/// the capacity stored at 624. Width 10 with count 8 needs 80, so a capacity of 80 or more is
	/// left alone. The old contents are freed, not kept, and a failed allocation sets the capacity
	/// to 0.
	/// </summary>
	internal static unsafe StatusCode ResizeTableBuffer(NodeTable* table, uint count)
	{
		Domain* domain = *(Domain**)((byte*)table + 4);
		uint size = *(uint*)((byte*)table + 32) * count;
		if (size <= *(uint*)((byte*)domain + 624)) return SetStatus(StatusCode.NoError);
		free(*(void**)((byte*)domain + 620));
		void* buffer = Allocate(size);
		*(void**)((byte*)domain + 620) = buffer;
		if (buffer == null)
		{
			*(uint*)((byte*)domain + 624) = 0;
			return GetStatus();
		}
		*(uint*)((byte*)domain + 624) = size;
		return StatusCode.NoError;
	}


	/// <summary>
	/// The index is symmetric. With m the larger and n the smaller of i and j, it returns m(m+3)/2
	/// + n + 1, so (2,1) and (1,2) both give 5 + 1 + 1 = 7, and (0,0) gives 1.
	/// </summary>
	internal static unsafe uint ComputeTableSize(NodeTable* table, uint i, uint j)
	{
		if (j > i) return i + ((j + 3u) * j >> 1) + 1u;
		return j + ((i + 3u) * i >> 1) + 1u;
	}


	/// <summary>
	/// Precedence runs as follows: a nonzero flag at offset 12 of control wins, then Fast mode,
	/// then Sum, and otherwise the general routine.
	/// </summary>
	internal static unsafe StatusCode DispatchPropagation(ControlBlock* control, ElementKind equilibrium, EvidenceMode evidence_mode, int use_evidence)
	{
		if (*(int*)((byte*)control + 12) != 0) return PropagateChained(control, use_evidence);
		if (evidence_mode == EvidenceMode.Fast) return PropagateFastMode(control, equilibrium);
		if (equilibrium == ElementKind.Sum) return PropagateSum(control, use_evidence);
		return PropagateGeneral(control, use_evidence);
	}


	internal static unsafe StatusCode PropagateWithBuffer(ControlBlock* control, double* d_buffer, int use_evidence)
	{
		PrepareControl(control, use_evidence);
		return TraverseControl(control, (delegate*<CallbackContext*, void>)(&PropagateCallback), null, d_buffer, 0u, 0u);
	}


	internal static unsafe double* SumLevelToDouble(double* B, float* A, ControlData* control_data, uint level)
	{
		uint count = *(uint*)control_data;
		uint stride = *(uint*)((byte*)control_data + 4);
		// Writes one double per innermost group. The first float seeds the sum and the remaining
		// inner - 1 floats are added at innerStride, so the inner count must be at least 1.
		if (level == 0)
		{
			uint inner = (uint)(*(int*)((byte*)control_data + 12) - 1);
			uint innerStride = *(uint*)((byte*)control_data + 16);
			for (; count > 0; count--, A += stride)
			{
				double sum = *A;
				float* cursor = A + innerStride;
				for (uint n = inner; n > 0; n--, cursor += innerStride)
					sum = *cursor + sum;
				*B = sum;
				B++;
			}
		}
		else
		{
			ControlData* next = (ControlData*)((byte*)control_data + 12);
			for (; count > 0; count--, A += stride)
				B = SumLevelToDouble(B, A, next, level - 1);
		}
		return B;
	}


	internal static unsafe double* AddLevelValues(double* B, float* A, ControlData* control_data, uint level)
	{
		// At the innermost level, zeroes width doubles and adds each of the rows float rows into
		// them. With width 2 and rows 3, B[0] = A[0] + A[s] + A[2s], where s is rowStride.
		if (level == 0)
		{
			uint width = *(uint*)control_data;
			for (uint i = 0; i < width; i++)
				B[i] = 0d;
			uint rows = *(uint*)((byte*)control_data + 12);
			uint rowStride = *(uint*)((byte*)control_data + 16);
			for (; rows > 0; rows--, A += rowStride)
			{
				for (uint i = 0; i < width; i++)
					B[i] = A[i] + B[i];
			}
			B += width;
		}
		else
		{
			uint count = *(uint*)control_data;
			uint stride = *(uint*)((byte*)control_data + 4);
			ControlData* next = (ControlData*)((byte*)control_data + 12);
			for (; count > 0; count--, A += stride)
				B = AddLevelValues(B, A, next, level - 1);
		}
		return B;
	}


	internal static unsafe double SumFloatsAtLevel(float* A, ControlData* control_data, uint level)
	{
		uint count = *(uint*)control_data;
		uint stride = *(uint*)((byte*)control_data + 4);
		double sum = 0d;
		if (level == 0)
		{
			uint inner = *(uint*)((byte*)control_data + 12);
			uint innerStride = *(uint*)((byte*)control_data + 16);
			for (; count > 0; count--, A += stride)
			{
				float* cursor = A;
				for (uint n = inner; n > 0; n--, cursor += innerStride)
					sum = *cursor + sum;
			}
		}
		else
		{
			ControlData* next = (ControlData*)((byte*)control_data + 12);
			for (; count > 0; count--, A += stride)
				sum = SumFloatsAtLevel(A, next, level - 1) + sum;
		}
		return sum;
	}


	/// <summary>
	/// Descends level1 records, then writes one total per element found there, each summing level2
	/// further levels through SumFloatsAtLevel.
	/// </summary>
	internal static unsafe double* AccumulateLevelSums(double* B, float* A, ControlData* control_data, uint level1, uint level2)
	{
		uint count = *(uint*)control_data;
		uint stride = *(uint*)((byte*)control_data + 4);
		ControlData* next = (ControlData*)((byte*)control_data + 12);
		if (level1 == 0)
		{
			for (; count > 0; count--, A += stride)
			{
				*B = SumFloatsAtLevel(A, next, level2);
				B++;
			}
		}
		else
		{
			for (; count > 0; count--, A += stride)
				B = AccumulateLevelSums(B, A, next, level1 - 1, level2);
		}
		return B;
	}
}
