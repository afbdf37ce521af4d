/*
 * Links native objects to their C# wrappers through integer indices. hcs_HObject pairs a wrapper
 * with its native pointer and optional user data. hcs_Manager keeps every registered handle in one
 * static table guarded by a lock, hands out slot numbers that callers store as native
 * backpointers, and reuses freed slots. A handle is alive only while its pointer is non-null, and
 * hcs_DeleteHObject clears that pointer.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace hcs_CSCallback{
    internal class hcs_HObject{
        protected Object hcs_CSApiObject;
        protected Object hcs_userdata;
        protected unsafe void* hcs_pointer = null;

        public unsafe hcs_HObject(Object hcs_o, void* hcs_cPointer){
           hcs_CSApiObject = hcs_o;
           hcs_pointer = hcs_cPointer;
        }

        public unsafe void hcs_SetCPointer(void* hcs_newPtr){
            hcs_pointer = hcs_newPtr;
        }

        public unsafe void* hcs_GetCPointer(){
	        return hcs_pointer;
        }

        public Object hcs_GetCSApiObject()
        {
            return hcs_CSApiObject;
        }

        public void hcs_SetCSApiObject(Object hcs_o)
        {
            hcs_CSApiObject = hcs_o;
        }

        public unsafe bool hcs_IsAlive()
        {
            return (UIntPtr) hcs_pointer != UIntPtr.Zero;
        }

        public Object hcs_GetUserData()
        {
            return hcs_userdata;
        }

        public void hcs_SetUserData(Object data)
        {
            hcs_userdata = data;
        }

    }


    internal class hcs_Manager{
        private static ArrayList hcs_CPointer_HObject_array = new ArrayList();
        /// <summary>
        /// Freed slot numbers, which hcs_NewRef reuses last-in first-out.
        /// </summary>
        private static Stack<int> hcs_nullIndices = new Stack<int>();
        private static int hcs_objectCount = 0;
        /// <summary>
        /// A single shared delegate instance, handed to native code together with each backpointer
        /// index.
        /// </summary>
        internal static hcs_CApi.DeleteObject hcs_delete = new hcs_CApi.DeleteObject(hcs_DeleteHObject);

        public static unsafe void hcs_DeleteHObject(int hcs_index){
	        lock (hcs_CPointer_HObject_array) {
                hcs_HObject hcs_hobject = (hcs_HObject)hcs_CPointer_HObject_array[hcs_index];
		        // A slot that is already empty is left alone, so the count drops and the index is
		        // pushed only once per filled slot.
		        if (hcs_hobject != null) {
			        hcs_objectCount--;
			        hcs_hobject.hcs_SetCPointer(null);
			        hcs_CPointer_HObject_array[hcs_index] = null;
			        hcs_nullIndices.Push(hcs_index);
		        }
	        }
        }

        public static int hcs_NewRef(hcs_HObject hcs_hobject){
	        lock (hcs_CPointer_HObject_array) {
		        int hcs_index;
                hcs_objectCount++;
                // Example: after slots 0 to 2 are filled and slot 1 is freed, the next call
                // returns 1; the call after that appends and returns 3.
                if (hcs_nullIndices.Count == 0)
                {
                    hcs_index = hcs_CPointer_HObject_array.Add(hcs_hobject);
                }
                else
                {
			        hcs_index = hcs_nullIndices.Pop();
                    hcs_CPointer_HObject_array[hcs_index] = hcs_hobject;
		        }
		        return hcs_index;
	        }
        }

        public static hcs_HObject hcs_GetHObject(int hcs_index){
	        lock (hcs_CPointer_HObject_array) {
		        return (hcs_HObject) hcs_CPointer_HObject_array[hcs_index];		    
	        }
        }
    }
}
