/*
 * Keeps a static table of NativeReference objects indexed by integer slots. Register fills a freed
 * slot first, in last-freed-first order, or else appends. For example, after registering A at slot
 * 0 and B at slot 1, then releasing 0, the next Register returns 0. Every table access locks on
 * entries.
 */
using System.Collections;
using System.Collections.Generic;

namespace hhh10935 {

internal class ReferenceTable {
    public static unsafe void Release(int slot) {
        lock (entries) {
            NativeReference reference = (NativeReference)(entries[slot]);
            // Releasing an empty slot returns early, so a second Release cannot push the same slot
            // twice and hand it to two references.
            if (reference == null) {
                return;
            }
            count--;
            // Clearing the pointer makes IsValid false for anyone still holding this reference.
            reference.SetPointer(null);
            entries[slot] = null;
            freeSlots.Push(slot);
        }
    }
    public static int Register(NativeReference reference) {
        lock (entries) {
            count++;
            if (freeSlots.Count == 0) {
                return entries.Add(reference);
            } else {
                int slot = freeSlots.Pop();
                entries[slot] = reference;
                return slot;
            }
        }
    }
    public static NativeReference Lookup(int slot) {
        lock (entries) {
            // This returns null for a released slot.
            return (NativeReference)(entries[slot]);
        }
    }

    private static ArrayList entries = new ArrayList();
    private static Stack<int> freeSlots = new Stack<int>();
    private static int count = 0;
    /// <summary>
    /// Marked ThreadStatic, so each thread has its own copy, and it is not guarded by the lock.
    /// </summary>
    [System.ThreadStatic] public static int threadCounter = 0;
}

}
