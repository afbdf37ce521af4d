/*
 * Manipulates raw memory records through fixed byte offsets: domains, node records,
 * zero-terminated node lists, configuration collections with hash buckets, and nested-loop matrix
 * layouts. Node creation checks the domain's counters and limits, then allocates a 344-byte
 * record, fills its defaults and pushes it onto the domain's node chain (head at offset 564, next
 * at offset 336). The list helpers walk arrays of 4-byte pointers that end at a 0 entry. The
 * matrix routines descend through control records laid out 12 bytes apart, each with a count at
 * offset 0 and a stride in doubles at offset 4, and several of them return an advanced B pointer
 * so that recursive calls can chain. Errors go through hhh5845 and hhh14815, where 0 means
 * success, and many small methods set a static to positive infinity or copy one static into
 * another.
 */
using System;
namespace ixsazo_ecall
{
	internal partial class Module1
	{
		/// <summary>
		/// Returns the int at offset 1656 of the domain. The read is meant to happen only when the
		/// domain is non-null and its int at offset 1660 is non-zero; otherwise error code 1 goes
		/// to hhh5845, and a non-zero answer from hhh5845 makes the method return -1.
		/// </summary>
		internal static unsafe int hhh12333(hhh17010* domain)
		{
			hhh14831 error;
			// The two tests are joined by &&, so offset 1660 is read only after the null check has
			// passed. Error code 0 means the precondition holds.
			if (domain != null && (uint)(*(int*)((byte*)domain + 1660)) > 0U)
			{
				error = (hhh14831)0;
			}
			else
			{
				error = (hhh14831)1;
			}
			if ((int)Module1.hhh5845(error) != 0)
			{
				return -1;
			}
			return *(int*)((byte*)domain + 1656);
		}

		/// <summary>
		/// Create a collection of configurations over the given nodes.
		/// </summary>
		internal static unsafe hhh17109* dpj(hhh8851** nodes, double min_probability)
		{
			// Builds a 48-byte header with these fields: min_probability at 0, a double at 8
			// cleared to 0, the node list at 16 with its length at 20, a count at 24, capacity 64
			// at 28, bucket count 31 at 32, and pointers to configuration storage (36), buckets
			// (40) and per-node indices (44). The three pointers are zeroed first, so the failure
			// path through dpk finds null for any array not yet allocated.
			hhh17109* result = (hhh17109*)Module1.hhh15446(48U);
			if (result == null)
			{
				return null;
			}
			byte* ptr = (byte*)result;
			*(int*)(ptr + 16) = (int)nodes;
			*(int*)(ptr + 20) = (int)Module1.hhh14594(nodes);
			*(double*)ptr = min_probability;
			*(double*)(ptr + 8) = 0.0;
			*(int*)(ptr + 24) = 0;
			*(int*)(ptr + 36) = 0;
			*(int*)(ptr + 28) = 64;
			*(int*)(ptr + 40) = 0;
			*(int*)(ptr + 32) = 31;
			*(int*)(ptr + 44) = 0;
			// 1024 bytes hold the initial capacity of 64 configurations at 16 bytes each, the same
			// per-entry size dpo uses when it grows the storage.
			void* configurations = Module1.hhh15446(1024U);
			*(int*)(ptr + 36) = (int)configurations;
			if (configurations != null)
			{
				uint bucketCount = (uint)(*(int*)(ptr + 32));
				int bucketBytes;
				// 1073741823 is the largest count whose byte size (count times 4) fits in 32 bits.
				// Above it the size becomes -1, which is uint.MaxValue after the cast, rather than
				// a small wrapped value.
				if (bucketCount > 1073741823U)
				{
					bucketBytes = -1;
				}
				else
				{
					// With the initial 31 buckets this requests 124 bytes.
					bucketBytes = (int)bucketCount << 2;
				}
				void* buckets = Module1.hhh15446((uint)bucketBytes);
				*(int*)(ptr + 40) = (int)buckets;
				if (buckets != null)
				{
					uint nodeCount = (uint)(*(int*)(ptr + 20));
					int indexBytes;
					if (nodeCount > 1073741823U)
					{
						indexBytes = -1;
					}
					else
					{
						// One 4-byte slot per node in the list. For example, 5 nodes request 20
						// bytes.
						indexBytes = (int)nodeCount << 2;
					}
					void* indices = Module1.hhh15446((uint)indexBytes);
					*(int*)(ptr + 44) = (int)indices;
					if (indices != null)
					{
						// dpp runs only once every array exists. dpo calls it again after
						// resizing.
						Module1.dpp(result);
						return result;
					}
				}
			}
			// Every allocation failure reaches this point. dpk gets the header together with
			// whichever arrays were already stored.
			Module1.dpk(result);
			return null;
		}

		/// <summary>
		/// Find hash index for an unsigned integer.
		/// </summary>
		/// <param name="n"></param>
		/// <returns></returns>
		internal static int dpn(uint n)
		{
			// Returns 1 when n is prime and 0 otherwise, using trial division by odd numbers.
			// Among even values only 2 passes. Example: n = 63 gives limit 7, and 3 divides 63, so
			// the result is 0. For n = 67 the limit is 8, and none of 3, 5 or 7 divides 67, so the
			// result is 1.
			if ((n & 1U) == 0U)
			{
				return n == 2U ? 1 : 0;
			}
			// The square root is truncated to an integer. A composite n always has a factor no
			// larger than its square root, so testing divisors up to the limit is enough.
			uint limit = (uint)Module1.sqrt(n);
			for (uint divisor = 3U; divisor <= limit; divisor += 2U)
			{
				if (n % divisor == 0U)
				{
					return 0;
				}
			}
			return 1;
		}

		/// <summary>
		/// Double the size of the hash table.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		internal static unsafe hhh14831 dpo(hhh17109* collection)
		{
			byte* ptr = (byte*)collection;
			// The new bucket count is the first prime at or above the current capacity minus 1.
			// For capacity 64 the search tests 63, 64, 65 and 66, all composite, and stops at 67.
			// On the next growth, capacity 128 gives 127, which is already prime.
			uint bucketCount = (uint)(*(int*)(ptr + 28) - 1);
			if (Module1.dpn(bucketCount) == 0)
			{
				do
				{
					bucketCount += 1U;
				}
				while (Module1.dpn(bucketCount) == 0);
			}
			int bucketBytes;
			if (bucketCount > 1073741823U)
			{
				bucketBytes = -1;
			}
			else
			{
				bucketBytes = (int)bucketCount << 2;
			}
			// The new bucket array is allocated before anything else changes, so a failure here
			// leaves the collection exactly as it was.
			configuration_structure** buckets = (configuration_structure**)Module1.hhh15446((uint)bucketBytes);
			if (buckets == null)
			{
				return Module1.hhh14815();
			}
			// Capacity doubles, for example from 64 to 128, at 16 bytes per configuration (2048
			// bytes). 268435455 is the largest count whose times-16 size fits in 32 bits, so
			// larger counts request uint.MaxValue.
			uint capacity = (uint)(*(int*)(ptr + 28) << 1);
			uint configurationBytes;
			if (capacity > 268435455U)
			{
				configurationBytes = uint.MaxValue;
			}
			else
			{
				configurationBytes = capacity * 16U;
			}
			// hhh10158 receives the old storage pointer and the new size. The pointer at offset 36
			// is replaced only when the call returns non-null. On failure the new bucket array is
			// freed, and the old storage, capacity and buckets stay in place.
			configuration_structure* configurations = (configuration_structure*)Module1.hhh10158((void*)(*(int*)(ptr + 36)), configurationBytes);
			if (configurations == null)
			{
				Module1.free((void*)buckets);
				return Module1.hhh14815();
			}
			*(int*)(ptr + 36) = (int)configurations;
			*(int*)(ptr + 28) = (int)capacity;
			// The old bucket array is freed only after both allocations have succeeded. dpp then
			// runs on the resized collection, just as it does after creation.
			Module1.free((void*)(*(int*)(ptr + 40)));
			*(int*)(ptr + 40) = (int)buckets;
			*(int*)(ptr + 32) = (int)bucketCount;
			Module1.dpp(collection);
			return (hhh14831)0;
		}

		/// <summary>
		/// Sets the static blw to positive infinity. dps copies blw into bly, so bly holds infinity
		/// only if dpr has run first. The same pattern repeats in the later paired methods.
		/// </summary>
		internal static void dpr()
		{
			Module1.blw = double.PositiveInfinity;
		}

		internal static void dps()
		{
			Module1.bly = Module1.blw;
		}

		/// <summary>
		/// Give index to C vector element on table['i','j']
		/// </summary>
		internal static unsafe uint dpt(hhh12146* table, uint i, uint j)
		{
			// Maps an unordered pair to a packed triangular index, so (i, j) and (j, i) give the
			// same slot. With m = max(i, j) and k = min(i, j), the result is k + m(m+3)/2 + 1. Row
			// m therefore spans m+2 slots, and the first slot of each row is never addressed.
			// Example: (1, 2) gives 1 + 5 + 1 = 7.
			uint result;
			if (j > i)
			{
				result = i + ((j + 3U) * j >> 1) + 1U;
				return result;
			}
			result = j + ((i + 3U) * i >> 1) + 1U;
			return result;
		}

		/// <summary>
		/// Compute sum (with error control) for r = a+b*x+ ...
		/// </summary>
		internal static unsafe double dpv(hhh12146* table, double* c_data, uint j, double* vector, uint* H1, uint n, double x0)
		{
			// Computes x0 plus the sum of vector[index] * c_data[cell] for the first n indices in
			// H1. The cell is found with the same pair formula as dpt, with j fixed. The loop also
			// accumulates the sum of absolute values. When the final |sum| is tiny relative to
			// that total, the result is treated as cancellation noise and 0 is returned. For
			// example, a magnitude of 4 sets a threshold near 2e-13, so a sum of 1e-13 becomes 0.
			double sum = x0;
			double magnitude = Module1.fabs(x0);
			uint position = 0U;
			// With n = 0 no term is added, and the result is x0.
			if (position < n)
			{
				do
				{
					// H1 is read as an array of 4-byte unsigned indices. Each index selects both
					// the vector entry and the row or column of the packed table.
					uint index = *(uint*)((byte*)H1 + (int)(position * 4U));
					uint cell;
					if (j > index)
					{
						cell = index + ((j + 3U) * j >> 1) + 1U;
					}
					else
					{
						cell = j + ((index + 3U) * index >> 1) + 1U;
					}
					double term = *(double*)((byte*)vector + (int)(index * 8U)) * *(double*)((byte*)c_data + (int)(cell * 8U));
					sum = term + sum;
					magnitude = Module1.fabs(term) + magnitude;
					position += 1U;
				}
				while (position < n);
			}
			if (Module1.fabs(sum) < magnitude * 4.9960036108132044E-14)
			{
				return 0.0;
			}
			return sum;
		}

		/// <summary>
		/// Scale C matrix by scalar B recursively.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="control_data"></param>
		/// <param name="level"></param>
		internal static unsafe void dqb(double* A, double B, hhh11214* control_data, uint level)
		{
			// Each control record holds a count at offset 0 and a stride in doubles at offset 4;
			// the next level's record sits 12 bytes later. At level 0 the method scales count
			// elements spaced stride apart. Above level 0 it loops count times, recursing with the
			// next record and level-1, so a call at level L reads L+1 records. Example: records
			// (3, 4) and (4, 1) at level 1 scale 3 rows of 4 contiguous doubles, 12 elements in
			// all.
			uint count = (uint)(*(int*)control_data);
			uint stride = (uint)(*(int*)((byte*)control_data + 4));

			if (level == 0U)
			{
				if (count > 0U)
				{
					int step = (int)stride * 8;
					do
					{
						*A = *A * B;
						count -= 1U;
						A = (double*)((byte*)A + step);
					}
					while (count > 0U);
				}
				return;
			}

			// count is unsigned, so this test catches only zero.
			if (count <= 0U)
			{
				return;
			}
			uint subLevel = level - 1U;
			hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
			int subStep = (int)stride * 8;
			do
			{
				Module1.dqb(A, B, subControl, subLevel);
				count -= 1U;
				A = (double*)((byte*)A + subStep);
			} while (count > 0U);
		}

		/// <summary>
		/// Scale C matrix by scalar B recursively, two dimensions at the innermost level.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="control_data"></param>
		/// <param name="level"></param>
		internal static unsafe void dqc(double* A, double B, hhh11214* control_data, uint level)
		{
			// Traverses the layout like dqb, except that level 0 reads two records: the outer one
			// at offset 0 and the inner one at offset 12. A call at level L therefore reads L+2
			// records. The same scalar B multiplies every element.
			uint count = (uint)(*(int*)control_data);
			uint stride = (uint)(*(int*)((byte*)control_data + 4));
			if (level == 0U)
			{
				uint innerCount = (uint)(*(int*)((byte*)control_data + 12));
				uint innerStride = (uint)(*(int*)((byte*)control_data + 16));
				if (count > 0U)
				{
					int step = (int)stride * 8;
					do
					{
						double* cell = A;
						uint remaining = innerCount;
						if (innerCount > 0U)
						{
							int innerStep = (int)innerStride * 8;
							do
							{
								*cell = *cell * B;
								remaining -= 1U;
								cell = (double*)((byte*)cell + innerStep);
							}
							while (remaining > 0U);
						}
						count -= 1U;
						A = (double*)((byte*)A + step);
					}
					while (count > 0U);
				}
			}
			else if (count > 0U)
			{
				uint subLevel = level - 1U;
				hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
				int subStep = (int)stride * 8;
				do
				{
					Module1.dqc(A, B, subControl, subLevel);
					count -= 1U;
					A = (double*)((byte*)A + subStep);
				}
				while (count > 0U);
			}
		}


		/// <summary>
		/// Multiply each row of C matrix elementwise with vector B.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="length"></param>
		/// <param name="control_data"></param>
		/// <param name="level"></param>
		internal static unsafe void dqd(double* A, double* B, uint length, hhh11214* control_data, uint level)
		{
			// Follows the dqc traversal, but at each innermost position it multiplies length
			// contiguous doubles elementwise by B[0..length-1]. B never advances, so every row
			// uses the same length values.
			uint count = (uint)(*(int*)control_data);
			uint stride = (uint)(*(int*)((byte*)control_data + 4));
			if (level == 0U)
			{
				uint innerCount = (uint)(*(int*)((byte*)control_data + 12));
				uint innerStride = (uint)(*(int*)((byte*)control_data + 16));
				if (count > 0U)
				{
					int step = (int)stride * 8;
					do
					{
						double* row = A;
						uint remainingRows = innerCount;
						if (innerCount > 0U)
						{
							int innerStep = (int)innerStride * 8;
							do
							{
								if (0U < length)
								{
									double* cell = row;
									// The byte distance from the row start to B is fixed for each
									// row, so cell + offset walks B in step with cell.
									int offset = (int)((byte*)B - (byte*)row);
									uint remaining = length;
									do
									{
										*cell = *(double*)((byte*)cell + offset) * *cell;
										cell = (double*)((byte*)cell + 8);
										remaining -= 1U;
									}
									while (remaining > 0U);
								}
								remainingRows -= 1U;
								row = (double*)((byte*)row + innerStep);
							}
							while (remainingRows > 0U);
						}
						count -= 1U;
						A = (double*)((byte*)A + step);
					}
					while (count > 0U);
				}
			}
			else if (count > 0U)
			{
				uint subLevel = level - 1U;
				hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
				int subStep = (int)stride * 8;
				do
				{
					Module1.dqd(A, B, length, subControl, subLevel);
					count -= 1U;
					A = (double*)((byte*)A + subStep);
				}
				while (count > 0U);
			}
		}


		/// <summary>
		/// Multiply C matrix elementwise by the values in B recursively. Advance B to point past the data which has been used.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="control_data"></param>
		/// <param name="level"></param>
		/// <returns></returns>
		internal static unsafe double* dqe(double* A, double* B, hhh11214* control_data, uint level)
		{
			// Multiplies each element by the next value of B, one B value per element in traversal
			// order. It returns B just past the values it consumed. The recursive branch passes
			// that returned pointer into the next sub-call, so consecutive blocks read consecutive
			// B values. In total it consumes the product of the counts over its level+1 records.
			uint count = (uint)(*(int*)control_data);
			uint stride = (uint)(*(int*)((byte*)control_data + 4));
			if (level == 0U)
			{
				if (count > 0U)
				{
					int step = (int)stride * 8;
					do
					{
						*A = *A * *B;
						count -= 1U;
						A = (double*)((byte*)A + step);
						B = (double*)((byte*)B + 8);
					}
					while (count > 0U);
				}
			}
			else if (count > 0U)
			{
				uint subLevel = level - 1U;
				hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
				int subStep = (int)stride * 8;
				do
				{
					B = Module1.dqe(A, B, subControl, subLevel);
					count -= 1U;
					A = (double*)((byte*)A + subStep);
				}
				while (count > 0U);
			}
			return B;
		}


		/// <summary>
		/// Multiply C matrix by a weight matrix element. Advance B to point past the data which has been used.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="control_data"></param>
		/// <param name="level"></param>
		/// <returns></returns>
		internal static unsafe double* dqf(double* A, double* B, hhh11214* control_data, uint level)
		{
			// At level 0 two records are read. Each outer step takes a single weight from B and
			// scales innerCount elements with it. B then moves forward by one value per outer
			// step, not per element. Example: records (2, s) and (3, t) scale 6 elements and
			// consume 2 weights.
			uint count = (uint)(*(int*)control_data);
			uint stride = (uint)(*(int*)((byte*)control_data + 4));
			if (level == 0U)
			{
				uint innerCount = (uint)(*(int*)((byte*)control_data + 12));
				uint innerStride = (uint)(*(int*)((byte*)control_data + 16));
				if (count > 0U)
				{
					int step = (int)stride * 8;
					do
					{
						double* cell = A;
						double weight = *B;
						uint remaining = innerCount;
						if (innerCount > 0U)
						{
							int innerStep = (int)innerStride * 8;
							do
							{
								*cell = *cell * weight;
								remaining -= 1U;
								cell = (double*)((byte*)cell + innerStep);
							}
							while (remaining > 0U);
						}
						count -= 1U;
						A = (double*)((byte*)A + step);
						B = (double*)((byte*)B + 8);
					}
					while (count > 0U);
				}
			}
			else if (count > 0U)
			{
				uint subLevel = level - 1U;
				hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
				int subStep = (int)stride * 8;
				do
				{
					B = Module1.dqf(A, B, subControl, subLevel);
					count -= 1U;
					A = (double*)((byte*)A + subStep);
				}
				while (count > 0U);
			}
			return B;
		}


		/// <summary>
		/// Replace each row of C matrix with copy of product with weight matrix.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="control_data"></param>
		/// <param name="level"></param>
		/// <returns></returns>
		internal static unsafe double* dqg(double* A, double* B, hhh11214* control_data, uint level)
		{
			// At level 0 the first record's count is the row length, and its stride is not read.
			// The second record gives the number of rows and the row stride. Every row is
			// multiplied elementwise by the same length values of B.
			if (level == 0U)
			{
				uint length = (uint)(*(int*)control_data);
				uint rowCount = (uint)(*(int*)((byte*)control_data + 12));
				uint rowStride = (uint)(*(int*)((byte*)control_data + 16));
				if (rowCount > 0U)
				{
					int step = (int)rowStride * 8;
					do
					{
						if (0U < length)
						{
							double* cell = A;
							int offset = (int)((byte*)B - (byte*)A);
							uint remaining = length;
							do
							{
								*cell = *(double*)((byte*)cell + offset) * *cell;
								cell = (double*)((byte*)cell + 8);
								remaining -= 1U;
							}
							while (remaining > 0U);
						}
						rowCount -= 1U;
						A = (double*)((byte*)A + step);
					}
					while (rowCount > 0U);
				}
				// B advances by length doubles once per level-0 block. Each block reached by the
				// recursion therefore uses a fresh slice of B.
				B = (double*)((byte*)B + (int)(length * 8U));
			}
			else
			{
				uint count = (uint)(*(int*)control_data);
				uint stride = (uint)(*(int*)((byte*)control_data + 4));
				if (count > 0U)
				{
					uint subLevel = level - 1U;
					hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
					int subStep = (int)stride * 8;
					do
					{
						B = Module1.dqg(A, B, subControl, subLevel);
						count -= 1U;
						A = (double*)((byte*)A + subStep);
					}
					while (count > 0U);
				}
			}
			return B;
		}


		/// <summary>
		/// Multiply C matrix by the rows of B-matrix recursively. Advance B to point past the data which has been used.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="control_data"></param>
		/// <param name="level1"></param>
		/// <param name="level2"></param>
		/// <returns></returns>
		internal static unsafe double* dqh(double* A, double* B, hhh11214* control_data, uint level1, uint level2)
		{
			// level1 sets how many leading records are walked by recursion. At the record where
			// level1 reaches 0, count is the number of B values consumed there. With stride 1, dqd
			// multiplies each innermost row of the level2 layout elementwise by those count
			// values. Otherwise, each of the count positions is scaled by dqc using one B value.
			// In both cases B ends up advanced by count doubles.
			uint count = (uint)(*(int*)control_data);
			uint stride = (uint)(*(int*)((byte*)control_data + 4));
			if (level1 == 0U)
			{
				if (stride == 1U)
				{
					// A is not advanced in this branch: the count contiguous elements are treated
					// as the row length dqd walks.
					Module1.dqd(A, B, count, (hhh11214*)((byte*)control_data + 12), level2);
					B = (double*)((byte*)B + (int)(count * 8U));
				}
				else if (count > 0U)
				{
					hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
					int step = (int)stride * 8;
					do
					{
						Module1.dqc(A, *B, subControl, level2);
						count -= 1U;
						A = (double*)((byte*)A + step);
						B = (double*)((byte*)B + 8);
					}
					while (count > 0U);
				}
			}
			else if (count > 0U)
			{
				uint subLevel = level1 - 1U;
				hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
				int subStep = (int)stride * 8;
				do
				{
					B = Module1.dqh(A, B, subControl, subLevel, level2);
					count -= 1U;
					A = (double*)((byte*)A + subStep);
				}
				while (count > 0U);
			}
			return B;
		}


		/// <summary>
		/// Add a constant to C matrix recursively.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="control_data"></param>
		/// <param name="level"></param>
		internal static unsafe void dqj(double* A, double B, hhh11214* control_data, uint level)
		{
			// Adds B to every element, using the same traversal and record layout as dqb.
			uint count = (uint)(*(int*)control_data);
			uint stride = (uint)(*(int*)((byte*)control_data + 4));
			if (level == 0U)
			{
				if (count > 0U)
				{
					int step = (int)stride * 8;
					do
					{
						*A = *A + B;
						count -= 1U;
						A = (double*)((byte*)A + step);
					}
					while (count > 0U);
				}
			}
			else if (count > 0U)
			{
				uint subLevel = level - 1U;
				hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
				int subStep = (int)stride * 8;
				do
				{
					Module1.dqj(A, B, subControl, subLevel);
					count -= 1U;
					A = (double*)((byte*)A + subStep);
				}
				while (count > 0U);
			}
		}

		/// <summary>
		/// Reorders and sums the main matrix C recursively.
		/// </summary>
		/// <param name="c"></param>
		/// <param name="A_c"></param>
		/// <param name="control_data"></param>
		/// <param name="level1"></param>
		/// <param name="level2"></param>
		internal static unsafe void dqo(cg_control_t* c, double* A_c, hhh11214* control_data, uint level1, uint level2)
		{
			// When level1 reaches 0, dqp processes the level2 layout. The int at offset 4 of c is
			// then advanced by 8 bytes times the int at offset 12, which is that many doubles.
			if (level1 == 0U)
			{
				Module1.dqp(c, A_c, control_data, level2);
				*(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + (*(int*)((byte*)c + 12) << 3);
			}
			else
			{
				uint count = (uint)(*(int*)control_data);
				// At the outer levels the record's stride is scaled by the int at offset 8 of c
				// before being converted to a byte step.
				uint stride = (uint)(*(int*)((byte*)c + 8) * *(int*)((byte*)control_data + 4));
				if (count > 0U)
				{
					uint subLevel = level1 - 1U;
					hhh11214* subControl = (hhh11214*)((byte*)control_data + 12);
					int step = (int)stride * 8;
					do
					{
						Module1.dqo(c, A_c, subControl, subLevel, level2);
						count -= 1U;
						A_c = (double*)((byte*)A_c + step);
					}
					while (count > 0U);
				}
			}
		}

		/// <summary>
		/// Reorders and sums the main matrix C using vectors using error control.
		/// </summary>
		internal static unsafe hhh14831 hhh8854(hhh16573* control, int use_evidence)
		{
			// Runs dqn first. Only when the int at offset 16 of control is non-zero does it go on
			// to dqi with use_evidence and then dqt. The || stops at the first non-zero result,
			// which becomes the error from hhh14815.
			if ((int)Module1.dqn(control) != 0)
			{
				return Module1.hhh14815();
			}
			if (*(int*)((byte*)control + 16) != 0 && ((int)Module1.dqi(control, use_evidence) != 0 || (int)Module1.dqt(control) != 0))
			{
				return Module1.hhh14815();
			}
			return (hhh14831)0;
		}

		/// <summary>
		/// Multiply an entirely symmetric matrix (with error control).
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <returns></returns>
		internal static unsafe hhh14831 hhh14633(hhh12146* A, hhh12146* B)
		{
			hhh16573* control;
			// The int at offset 12 of A decides where A and B go in the hhh15382 call. When it is
			// zero they fill the first and third argument slots; otherwise they fill the second
			// and fourth.
			if (*(int*)((byte*)A + 12) == 0)
			{
				control = Module1.hhh15382(A, null, B, null, 0);
			}
			else
			{
				control = Module1.hhh15382(null, A, null, B, 0);
			}
			if (control == null)
			{
				return Module1.hhh14815();
			}
			// The control is released with hhh10712 whatever hhh8854 returned, and that result is
			// then passed back.
			hhh14831 result = Module1.hhh8854(control, 0);
			Module1.hhh10712(control);
			return result;
		}

		/// <summary>
		/// Compute ||~Ai|.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <returns></returns>
		internal static unsafe hhh14831 hhh16003(hhh12146* A, hhh12146* B)
		{
			// Builds the control with A and B in the first and third slots, runs dqt alone, and
			// releases the control before returning dqt's result.
			hhh16573* cg_control_A = Module1.hhh15382(A, null, B, null, 0);
			if (cg_control_A == null)
			{
				return Module1.hhh14815();
			}
			hhh14831 result = Module1.dqt(cg_control_A);
			Module1.hhh10712(cg_control_A);
			return result;
		}


		/// <summary>
		/// Multiply asymmetric matrix A by matrix B of comparable links as its inverse (with error control).
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		internal static unsafe hhh14831 hhh6428(hhh12146* A, hhh12146* B, hhh16573* c)
		{
			// hhh9279 builds a control from the existing c plus A and B. That control is released
			// with hhh14079, unlike the hhh10712 used for controls from hhh15382.
			hhh16573* ptr = Module1.hhh9279(c, A, B);
			if (ptr == null)
			{
				return Module1.hhh14815();
			}
			hhh14831 result = Module1.hhh8854(ptr, 0);
			Module1.hhh14079(ptr);
			return result;
		}


		/// <summary>
		/// Compute ||Ai-B|.
		/// </summary>
		/// <param name="A"></param>
		/// <param name="B"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		internal static unsafe hhh14831 hhh15082(hhh12146* A, hhh12146* B, hhh16573* c)
		{
			// Uses the same hhh9279 and hhh14079 pair as hhh6428, but runs only dqt.
			hhh16573* ptr = Module1.hhh9279(c, A, B);
			if (ptr == null)
			{
				return Module1.hhh14815();
			}
			hhh14831 result = Module1.dqt(ptr);
			Module1.hhh14079(ptr);
			return result;
		}

		/// <summary>
		/// Put infinite value to inf.
		/// </summary>
		internal static void dqv()
		{
			Module1.bma = double.PositiveInfinity;
		}

		/// <summary>
		/// Copies bma into bmc, so bmc holds infinity only after dqv has run.
		/// </summary>
		internal static void dqw()
		{
			Module1.bmc = Module1.bma;
		}

		/// <summary>
		/// Create new node structure.
		/// </summary>
		/// <param name="domain"></param>
		/// <param name="category"></param>
		/// <param name="kind"></param>
		/// <returns></returns>
		internal static unsafe hhh8851* hhh6927(hhh17010* domain, hhh13137 category, hhh10629 kind)
		{
			// A null domain sends error code 1 to hhh5845, and a non-zero answer returns null.
			int invalid;
			if (domain == null)
			{
				invalid = 1;
			}
			else
			{
				invalid = 0;
			}
			hhh14831 error_code_t = (hhh14831)invalid;
			if ((int)Module1.hhh5845(error_code_t) != 0)
			{
				return null;
			}
			// Accepted combinations are: categories 7 and 8 with kind 0 or 1, kept as given;
			// category 5 with kind 0 or -1; and category 9 with kind forced to -1. Every other
			// combination sends error code 1 to hhh5845. Every call passes subtype 30 and hhh16649
			// = 0, so the node is charged against the domain limit.
			if (category == (hhh13137)7 || category == (hhh13137)8)
			{
				switch (kind)
				{
				case (hhh10629)0:
				case (hhh10629)1:
					return Module1.hhh11560(domain, category, kind, (hhh9736)30, 0);
				}
			}
			if (category == (hhh13137)5)
			{
				if ((int)kind == 0 || kind == (hhh10629)(-1))
				{
					return Module1.hhh11560(domain, (hhh13137)5, kind, (hhh9736)30, 0);
				}
				error_code_t = (hhh14831)1;
			}
			else if (category == (hhh13137)9)
			{
				error_code_t = (hhh14831)0;
			}
			else
			{
				error_code_t = (hhh14831)1;
			}
			if ((int)Module1.hhh5845(error_code_t) != 0)
			{
				return null;
			}
			return Module1.hhh11560(domain, category, (hhh10629)(-1), (hhh9736)30, 0);
		}

		/// <summary>
		/// Create new node structure.
		/// </summary>
		/// <param name="home"></param>
		/// <param name="category"></param>
		/// <param name="kind"></param>
		/// <param name="subtype"></param>
		/// <param name="hhh16649"></param>
		/// <returns></returns>
		internal static unsafe hhh8851* hhh11560(hhh17010* home, hhh13137 category, hhh10629 kind, hhh9736 subtype, int hhh16649)
		{
			// size is 2 when kind is 1 or subtype is 31, and 1 otherwise. It is the amount charged
			// to the domain's node total at offset 1784.
			byte* h = (byte*)home;
			int size;
			if (kind != (hhh10629)1 && subtype != (hhh9736)31)
			{
				size = 1;
			}
			else
			{
				size = 2;
			}
			// Categories 5 and 6 skip this check. For the other categories, error 4 is raised when
			// kind is 1 or when any positive-kind node already exists (offset 576). The one
			// exception is category 7 while no category 8 or 9 nodes exist (offsets 584 and 588).
			switch (category)
			{
			case (hhh13137)5:
				break;
			case (hhh13137)6:
				break;
			default:
				if (category != (hhh13137)7 || (uint)(*(int*)(h + 588) + *(int*)(h + 584)) > 0U)
				{
					if (kind == (hhh10629)1 || (uint)(*(int*)(h + 576)) > 0U)
					{
						Module1.hhh5845((hhh14831)4);
						return null;
					}
				}
				break;
			}
			// Once category 5 nodes exist (offset 592) and there are still no category 8 or 9
			// nodes, creating a category 8 or 9 node requires hhh10676 to return non-zero;
			// otherwise error 8 is raised.
			if ((uint)(*(int*)(h + 592)) > 0U && *(int*)(h + 588) + *(int*)(h + 584) == 0)
			{
				if (category == (hhh13137)8 || category == (hhh13137)9)
				{
					if (Module1.hhh10676(home) == 0)
					{
						Module1.hhh5845((hhh14831)8);
						return null;
					}
				}
			}
			// A limit of 0 at offset 1788 means no limit. Otherwise used + size must not exceed
			// the limit, and an overflowing sum becomes -1, which fails as uint.MaxValue. Example:
			// limit 10, used 9, size 2 gives 11, which exceeds 10 and raises error 46.
			if (hhh16649 == 0)
			{
				uint limit = (uint)(*(int*)(h + 1788));
				if (limit > 0U)
				{
					uint used = (uint)(*(int*)(h + 1784));
					int total;
					if ((uint)size > uint.MaxValue - used)
					{
						total = -1;
					}
					else
					{
						total = (int)used + size;
					}
					if ((uint)total > limit)
					{
						Module1.hhh5845((hhh14831)46);
						return null;
					}
				}
			}
			// The total at 1784 is increased only after the allocation succeeds. A failed
			// allocation leaves the total unchanged.
			hhh8851* g = (hhh8851*)Module1.hhh15446(344U);
			if (g == null)
			{
				return null;
			}
			if (hhh16649 == 0)
			{
				*(int*)(h + 1784) = *(int*)(h + 1784) + size;
			}
			// Defaults for the shared record fields: owner domain at 0, category at 4, kind at 8,
			// number at 12, the flag at 28 that hhh9417 clears, and the next-node link at 336.
			// Several fields start at -1 or -1.0 instead of 0.
			byte* n = (byte*)g;
			*(int*)n = (int)home;
			*(int*)(n + 4) = (int)category;
			*(int*)(n + 8) = (int)kind;
			*(int*)(n + 16) = 0;
			*(int*)(n + 24) = 0;
			*(int*)(n + 20) = 0;
			*(int*)(n + 28) = 0;
			*(int*)(n + 32) = 0;
			*(int*)(n + 36) = 0;
			*(int*)(n + 40) = 0;
			*(int*)(n + 48) = 0;
			*(int*)(n + 44) = 0;
			*(int*)(n + 52) = 0;
			*(int*)(n + 56) = 0;
			*(int*)(n + 60) = 0;
			*(int*)(n + 64) = 0;
			*(int*)(n + 68) = 0;
			*(int*)(n + 72) = 0;
			*(double*)(n + 80) = 1.0;
			*(int*)(n + 88) = -1;
			*(int*)(n + 92) = 0;
			*(int*)(n + 96) = 0;
			*(int*)(n + 100) = 0;
			*(int*)(n + 104) = 0;
			*(int*)(n + 108) = 0;
			*(int*)(n + 112) = 0;
			*(int*)(n + 116) = 0;
			*(int*)(n + 124) = 0;
			*(int*)(n + 120) = 0;
			*(int*)(n + 128) = 0;
			*(int*)(n + 132) = 0;
			*(int*)(n + 136) = 0;
			*(int*)(n + 140) = 0;
			*(int*)(n + 144) = 0;
			*(sbyte*)(n + 148) = -1;
			*(int*)(n + 156) = 0;
			*(int*)(n + 152) = 0;
			*(int*)(n + 164) = 0;
			*(int*)(n + 160) = 0;
			*(int*)(n + 168) = 0;
			*(int*)(n + 172) = -1;
			*(double*)(n + 184) = -1.0;
			*(double*)(n + 176) = -1.0;
			*(int*)(n + 196) = 0;
			*(int*)(n + 192) = 0;
			*(int*)(n + 200) = 0;
			*(int*)(n + 204) = 0;
			*(int*)(n + 208) = 0;
			*(int*)(n + 212) = -1;
			*(int*)(n + 216) = 0;
			*(int*)(n + 224) = 0;
			*(int*)(n + 220) = 0;
			*(int*)(n + 228) = 0;
			*(int*)(n + 232) = 0;
			*(int*)(n + 236) = 0;
			*(int*)(n + 240) = 0;
			*(int*)(n + 244) = 0;
			*(int*)(n + 248) = 0;
			*(int*)(n + 252) = -1;
			// The meaning of the tail from offset 256 depends on kind. Kind 0 stores size at 256
			// and subtype at 296. Kind 1 clears a subset of the fields. Any other kind, including
			// -1, treats 256 to 280 as four doubles and sets bytes 304 and 305 to -1.
			switch (kind)
			{
			case (hhh10629)0:
				*(int*)(n + 256) = size;
				*(int*)(n + 260) = 0;
				*(int*)(n + 264) = 0;
				*(int*)(n + 268) = 0;
				*(int*)(n + 272) = -1;
				*(int*)(n + 276) = 0;
				*(int*)(n + 280) = -1;
				*(int*)(n + 284) = 0;
				*(int*)(n + 288) = 0;
				*(int*)(n + 292) = -1;
				*(int*)(n + 296) = (int)subtype;
				*(int*)(n + 300) = 0;
				*(int*)(n + 304) = 0;
				break;
			case (hhh10629)1:
				*(int*)(n + 260) = 0;
				*(int*)(n + 256) = 0;
				*(int*)(n + 280) = 0;
				*(int*)(n + 284) = 0;
				*(int*)(n + 288) = 0;
				*(int*)(n + 304) = 0;
				break;
			default:
				*(double*)(n + 280) = 0.0;
				*(double*)(n + 272) = 0.0;
				*(double*)(n + 264) = 0.0;
				*(double*)(n + 256) = 0.0;
				*(sbyte*)(n + 305) = -1;
				*(sbyte*)(n + 304) = -1;
				*(int*)(n + 308) = 0;
				*(int*)(n + 312) = 0;
				*(int*)(n + 316) = 0;
				*(int*)(n + 320) = 0;
				*(int*)(n + 324) = 0;
				*(int*)(n + 328) = 0;
				break;
			}
			// hhh11290 runs for nodes with non-negative kind, and for category 9 nodes whatever
			// their kind.
			if ((int)kind >= 0 || category == (hhh13137)9)
			{
				Module1.hhh11290(home);
			}
			// For kind >= 0, the buffer pointed to from offset 660 of the domain is freed and its
			// pointer zeroed.
			if (*(int*)(n + 8) >= 0)
			{
				uint cached = (uint)(*(int*)(h + 660));
				if (cached != 0U)
				{
					Module1.free((void*)cached);
					*(int*)(h + 660) = 0;
				}
			}
			*(int*)(h + 568) = *(int*)(h + 568) + 1;
			uint number = (uint)(*(int*)(h + 568));
			*(int*)(n + 12) = (int)number;
			// Per-category counters: 5 goes to 592, 6 to 596, 7 to 580, 8 to 584 and 9 to 588.
			// Other categories are not counted here.
			switch (*(int*)(n + 4) - 5)
			{
			case 0:
				*(int*)(h + 592) = *(int*)(h + 592) + 1;
				break;
			case 1:
				*(int*)(h + 596) = *(int*)(h + 596) + 1;
				break;
			case 2:
				*(int*)(h + 580) = *(int*)(h + 580) + 1;
				break;
			case 3:
				*(int*)(h + 584) = *(int*)(h + 584) + 1;
				break;
			case 4:
				*(int*)(h + 588) = *(int*)(h + 588) + 1;
				break;
			}
			// Kind 0 nodes are counted at 572 and positive kinds at 576. Negative kinds are not
			// counted.
			int nodeKind = *(int*)(n + 8);
			if (nodeKind == 0)
			{
				*(int*)(h + 572) = *(int*)(h + 572) + 1;
			}
			else if (nodeKind > 0)
			{
				*(int*)(h + 576) = *(int*)(h + 576) + 1;
			}
			*(int*)(n + 336) = *(int*)(h + 564);
			*(int*)(h + 564) = (int)g;
			return g;
		}

		/// <summary>
		/// Put infinite value to inf.
		/// </summary>
		internal static void dqx()
		{
			Module1.bme = double.PositiveInfinity;
		}

		internal static void dqy()
		{
			Module1.bmg = Module1.bme;
		}

		/// <summary>
		/// Make node array large enough.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		internal static unsafe hhh14831 hhh10356(hhh8235* array, uint size)
		{
			// The array's capacity at offset 4 only grows, never shrinks. Nothing is reallocated
			// when the capacity is already at least size.
			if ((uint)(*(int*)((byte*)array + 4)) < size)
			{
				uint bytes;
				if (size > 1073741823U)
				{
					bytes = uint.MaxValue;
				}
				else
				{
					bytes = size << 2;
				}
				// The item pointer at offset 0 and the capacity are updated only when hhh10158
				// returns non-null. On failure the old array is left intact and the error is
				// returned.
				hhh8851** items = (hhh8851**)Module1.hhh10158((void*)(*(int*)array), bytes);
				if (items == null)
				{
					return Module1.hhh14815();
				}
				*(int*)array = (int)items;
				*(int*)((byte*)array + 4) = (int)size;
			}
			return Module1.hhh5845((hhh14831)0);
		}

		/// <summary>
		/// Put infinite value to inf
		/// </summary>
		internal static void dqz()
		{
			Module1.bmi = double.PositiveInfinity;
		}

		internal static void dra()
		{
			Module1.bmk = Module1.bmi;
		}

		internal static void drb()
		{
			Module1.bmm = double.PositiveInfinity;
		}

		internal static void drc()
		{
			Module1.bmo = Module1.bmm;
		}

		internal static void drd()
		{
			Module1.bmq = double.PositiveInfinity;
		}

		internal static void dre()
		{
			Module1.bms = Module1.bmq;
		}

		/// <summary>
		/// Check if given node is in nodes-list.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="nodes"></param>
		/// <returns></returns>
		internal static unsafe int hhh13879(hhh8851* node, hhh8851** nodes)
		{
			// Linear scan up to the 0 terminator. The index is the byte distance divided by 4; for
			// example, in {a, b, c, 0} node c is 8 bytes in, giving 2. A null list, an empty list
			// or an absent node yields -1, and a null node is never matched because the scan stops
			// at the terminator first.
			if (nodes != null)
			{
				hhh8851** cursor = nodes;
				uint current = (uint)(*(int*)nodes);
				if (current != 0U)
				{
					do
					{
						if ((int)current == (int)node)
						{
							return (int)(((byte*)cursor - (byte*)nodes) >> 2);
						}
						cursor = (hhh8851**)((byte*)cursor + 4);
						current = (uint)(*(int*)cursor);
					}
					while (current != 0U);
				}
			}
			return -1;
		}

		/// <summary>
		/// Check if node is on nodes-list.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="nodes"></param>
		/// <returns></returns>
		internal static unsafe int hhh9406(hhh8851* node, hhh8851** nodes)
		{
			int result;
			// Index 0 is a valid position, so membership is tested with < 0 rather than with a
			// zero result.
			if (Module1.hhh13879(node, nodes) < 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Check if all nodes in list 1 are also in list 2.
		/// </summary>
		/// <param name="S1"></param>
		/// <param name="S2"></param>
		/// <returns></returns>
		internal static unsafe int hhh14072(hhh8851** S1, hhh8851** S2)
		{
			// A null or empty S1 returns 1, since no member can be missing. Order and duplicates
			// in either list do not matter. Each member costs a full scan of S2.
			if (S1 != null)
			{
				uint current = (uint)(*(int*)S1);
				while (current != 0U)
				{
					if (Module1.hhh9406((hhh8851*)current, S2) == 0)
					{
						return 0;
					}
					S1 = (hhh8851**)((byte*)S1 + 4);
					current = (uint)(*(int*)S1);
				}
			}
			return 1;
		}


		internal static void drf()
		{
			Module1.bmu = double.PositiveInfinity;
		}

		internal static void drg()
		{
			Module1.bmw = Module1.bmu;
		}

		/// <summary>
		/// Get pointer to first node in node-list.
		/// </summary>
		/// <param name="domain"></param>
		/// <returns></returns>
		internal static unsafe hhh8851* hhh14848(hhh17010* domain)
		{
			int invalid;
			if (domain == null)
			{
				invalid = 1;
			}
			else
			{
				invalid = 0;
			}
			hhh14831 error_code_t = (hhh14831)invalid;
			// Returns the head of the domain's node chain, which hhh11560 keeps newest first.
			if ((int)Module1.hhh5845(error_code_t) != 0)
			{
				return null;
			}
			return (hhh8851*)(*(int*)((byte*)domain + 564));
		}

		/// <summary>
		/// Get pointer to next node in node-list.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		internal static unsafe hhh8851* hhh15897(hhh8851* node)
		{
			int invalid;
			if (node == null)
			{
				invalid = 1;
			}
			else
			{
				invalid = 0;
			}
			hhh14831 error_code_t = (hhh14831)invalid;
			if ((int)Module1.hhh5845(error_code_t) != 0)
			{
				return null;
			}
			// A null result marks the end of the chain.
			return (hhh8851*)(*(int*)((byte*)node + 336));
		}

		internal static void drh()
		{
			Module1.bmy = double.PositiveInfinity;
		}

		internal static void dri()
		{
			Module1.bna = Module1.bmy;
		}

		/// <summary>
		/// Get node kind.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		internal static unsafe hhh10629 hhh9433(hhh8851* node)
		{
			int invalid;
			if (node == null)
			{
				invalid = 1;
			}
			else
			{
				invalid = 0;
			}
			hhh14831 error_code_t = (hhh14831)invalid;
			if ((int)Module1.hhh5845(error_code_t) != 0)
			{
				// -2 signals an invalid node. hhh6927 only creates nodes with kinds -1, 0 or 1.
				return (hhh10629)(-2);
			}
			return (hhh10629)(*(int*)((byte*)node + 8));
		}

		/// <summary>
		/// Put infinite value to inf.
		/// </summary>
		internal static void drj()
		{
			Module1.bnc = double.PositiveInfinity;
		}

		internal static void drk()
		{
			Module1.bne = Module1.bnc;
		}

		/// <summary>
		/// Calculates the size of a list 0-terminated.
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns></returns>
		internal static unsafe uint hhh14594(hhh8851** nodes)
		{
			// Counts the entries before the 0 terminator; for example, {a, b, 0} gives 2. A null
			// or empty list gives 0.
			uint count = 0U;
			if (nodes != null && *(int*)nodes != 0)
			{
				do
				{
					count += 1U;
				} while (*(int*)((byte*)nodes + (int)(count * 4U)) != 0);
			}
			return count;
		}

		/// <summary>
		/// Find the last node in the list.
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		internal static unsafe hhh8851* hhh15389(hhh8851** L)
		{
			hhh8851* ptr;
			// Returns the last non-zero entry, or null for a null or empty list.
			if (L != null && *(int*)L != 0)
			{
				hhh8851** L2 = (hhh8851**)((byte*)L + 4);
				if (*(int*)L2 != 0)
				{
					do
					{
						L = L2;
						L2 = (hhh8851**)((byte*)L + 4);
					} while (*(int*)L2 != 0);
				}
				ptr = (hhh8851*)(*(int*)L);
			}
			else
			{
				ptr = null;
			}
			return ptr;
		}

		/// <summary>
		/// Duplicate a list.
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns></returns>
		internal static unsafe hhh8851** hhh7316(hhh8851** nodes)
		{
			// A null input produces a new empty list rather than null, so a null result from this
			// method can only come from a failed allocation.
			if (nodes == null)
			{
				return Module1.hhh12067();
			}
			uint size = Module1.hhh14594(nodes);
			// size + 1 entries are allocated and copied so that the 0 terminator is carried over.
			// Counts above 1073741823 request uint.MaxValue bytes instead of a wrapped size.
			uint count = size + 1U;
			int bytes;
			if (count > 1073741823U)
			{
				bytes = -1;
			}
			else
			{
				bytes = (int)count << 2;
			}
			hhh8851** newlist = (hhh8851**)Module1.hhh15446((uint)bytes);
			if (newlist == null)
			{
				return null;
			}
			return (hhh8851**)Module1.memcpy((void*)newlist, (void*)nodes, size * 4U + 4U);
		}

		/// <summary>
		/// Create a list consists only 0.
		/// </summary>
		/// <returns></returns>
		internal static unsafe hhh8851** hhh12067()
		{
			// A single 4-byte 0 entry forms an empty list. The result is null only if the
			// allocation fails.
			hhh8851** result = (hhh8851**)Module1.hhh15446(4U);
			if (result != null)
			{
				*(int*)result = 0;
			}
			return result;
		}

		/// <summary>
		/// Put infinite value to inf.
		/// </summary>
		internal static void drl()
		{
			Module1.bng = double.PositiveInfinity;
		}

		internal static void drm()
		{
			Module1.bni = Module1.bng;
		}

		/// <summary>
		/// Check if lists L1 and L2 hold the same nodes in the same order.
		/// </summary>
		/// <param name="L1"></param>
		/// <param name="L2"></param>
		/// <returns></returns>
		internal static unsafe int hhh12177(hhh8851** L1, hhh8851** L2)
		{
			// Compares the lists entry by entry, including the terminator, and returns 1 only when
			// both reach 0 at the same position. Both pointers are dereferenced at once, so
			// neither may be null. Example: {a, b, 0} against {a, b, c, 0} differs at the third
			// entry and gives 0.
			uint current = (uint)(*(int*)L1);
			if ((int)current == *(int*)L2)
			{
				do
				{
					if (current == 0U)
					{
						return 1;
					}
					L1 = (hhh8851**)((byte*)L1 + 4);
					L2 = (hhh8851**)((byte*)L2 + 4);
					current = (uint)(*(int*)L1);
				}
				while ((int)current == *(int*)L2);
			}
			return 0;
		}

		/// <summary>
		/// Put infinite value to inf.
		/// </summary>
		internal static void drn()
		{
			Module1.bnk = double.PositiveInfinity;
		}

		internal static void dro()
		{
			Module1.bnm = Module1.bnk;
		}

		/// <summary>
		/// Test if v is strict ancestor of u.
		/// </summary>
		/// <param name="u"></param>
		/// <param name="v"></param>
		/// <returns></returns>
		internal static unsafe int hhh10837(hhh8851* u, hhh8851* v)
		{
			// Reads v's flag at offset 28 between drq(u) and drs(u). A non-zero flag gives 1.
			Module1.drq(u);
			int result;
			if (*(int*)((byte*)v + 28) == 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			Module1.drs(u);
			return result;
		}

		/// <summary>
		/// Clear visited-flags of all the nodes.
		/// </summary>
		/// <param name="domain"></param>
		internal static unsafe void hhh9417(hhh17010* domain)
		{
			// Walks the whole chain from the head at offset 564 along the links at 336, zeroing
			// offset 28 on every node. An empty chain does nothing.
			hhh8851* node = (hhh8851*)(*(int*)((byte*)domain + 564));
			if (node != null)
			{
				do
				{
					*(int*)((byte*)node + 28) = 0;
					node = (hhh8851*)(*(int*)((byte*)node + 336));
				} while (node != null);
			}
		}
	}
}
