/*
 * Keeps a process-wide table of NativeReference objects addressed by integer index and reuses
 * freed slots. Every read and write locks the entries list, so all threads share one consistent
 * table.
 */
using System.Collections;
using System.Collections.Generic;

namespace hhh10935 {

	internal class NativeReferenceTable {

		private static ArrayList entries = new ArrayList();

		private static Stack<int> freeSlots = new Stack<int>();

		private static int count = 0;

		[System.ThreadStatic]
		public static int ThreadSlot = 0;

		/// <summary>
		/// Zeroes the reference's pointer and frees its slot. A slot that is already empty is left
		/// alone, so releasing an index twice pushes it only once.
		/// </summary>
		public static unsafe void Release(int index) {
			lock (entries) {
				var reference = (NativeReference)entries[index];
				if (reference != null) {
					count--;
					reference.SetPointer((void *)0);
					entries[index] = null;
					freeSlots.Push(index);
				}
			}
		}

		/// <summary>
		/// Reuses the most recently freed index before appending: after A is registered at 0, B at
		/// 1 and then 0 is released, the next Register returns 0.
		/// </summary>
		public static int Register(NativeReference reference) {
			lock (entries) {
				count++;
				if (freeSlots.Count == 0) {
					int newIndex = entries.Add(reference);
					return newIndex;
				}
				else {
					int reusedIndex = freeSlots.Pop();
					entries[reusedIndex] = reference;
					return reusedIndex;
				}
			}
		}

		/// <summary>
		/// Returns null for a released slot.
		/// </summary>
		public static NativeReference Get(int index) {
			lock (entries) {
				var reference = (NativeReference)entries[index];
				return reference;
			}
		}

	}

}
