/*
 * List of junction tree wrappers, also exposed to COM through IJunctionTreeList. The internal
 * constructor walks a native chain of junction trees from a given pointer, asking the native layer
 * for each successor and mapping every pointer to its wrapper until the successor is null.
 * GetAliveObjects then gathers the live handles of the listed trees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using HVAIL;
using HVBA;
using HKL;

namespace HAPI
{
    /// <summary>
    /// List of junction trees
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("44afd3e0-a2c9-f878-70e7-29400a8e1a1a")]
    [ComDefaultInterface(typeof(IJunctionTreeList))]
    public class JunctionTreeList:List<JunctionTree>,IJunctionTreeList
    {
		public JunctionTreeList()
			:base()
		{}
		internal unsafe JunctionTreeList(void* jtPtr)
        {
            // A null starting pointer is rejected up front; only a successor may end the walk.
            ExceptionIxsazo.ThrowIfNull(jtPtr);
            void* nextJtPtr = jtPtr;
            while (nextJtPtr != null)
            {
                // MapJunctionTree reuses the wrapper already registered for this pointer, so
                // walking the same chain twice yields the same objects.
                this.Add(JunctionTree.MapJunctionTree(nextJtPtr));
                nextJtPtr = hklmodel8.hklnodeClassGetNextJunctionTree(nextJtPtr);
            }
        }
        /// <summary>
        /// Returns the handles in list order; an empty list gives an empty result.
        /// </summary>
        internal List<LiveHandle> GetAliveObjects()
        {
		    List<LiveHandle> Result = new List<LiveHandle>();
            IEnumerator Enm = this.GetEnumerator();
            while (Enm.MoveNext()) {
    			// The cast is needed because the non-generic enumerator returns object.
    			JunctionTree Jt = (JunctionTree)Enm.Current;
    			Result.Add(
					    Jt.alive);
		    }
			return Result;
        }
        public new IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }

        JunctionTree IJunctionTreeList.this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        int IJunctionTreeList.IndexOf(JunctionTree item, int index)
        {
            return base.IndexOf(item, index);
        }

        int IJunctionTreeList.IndexOf(JunctionTree item, int index, int count)
        {
            return base.IndexOf(item, index, count);
        }

        void IJunctionTreeList.Reverse()
        {
            base.Reverse();
        }

    }
}
