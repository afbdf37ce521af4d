/*
 * A list of Class wrappers that can be filled from a native null-terminated pointer array and
 * searched by class name. The explicit HVBA.IClassList members forward to the List<Class> methods
 * of the same name.
 */
using System;
using System.Collections.Generic;
using hcs_CSCallback;

namespace HAPI{
    public class ClassList : List<Class>, HVBA.IClassList{
	    public ClassList() : base(){
	    }

        internal unsafe ClassList(void **hcs_classList){
	        ExceptionIxsazo.ThrowIfNull(hcs_classList);
            // Entry 0 is read before the loop, then 1, 2 and so on until an entry is null. For
            // three classes the loop adds 3 items and stops when index 3 returns null.
            void *hcs_c = hcs_CApi.hcs_C._h_class_get_class_from_list(hcs_classList, 0);
	        int hcs_index = 1;
	        while ((UIntPtr) hcs_c != UIntPtr.Zero){
                Add(Class.hcs_Convert(hcs_c));
		        hcs_c = hcs_CApi.hcs_C._h_class_get_class_from_list(hcs_classList, hcs_index);
		        hcs_index++;
	        }
	    }

        /// <summary>
        /// Matching is by name string, so a different Class object with the same name also counts
        /// as contained.
        /// </summary>
        public Boolean Contains(String className){
	        ExceptionIxsazo.ThrowArgumentIsNull(className);
	        foreach(Class cls in this) {
	            if (cls.GetName() == className) {
	                return true;
                }
	        }
		    return false;
	    }
    
        public Boolean Contains(Class cls){
	        ExceptionIxsazo.ThrowArgumentIsNull(cls);
	        return Contains(cls.GetName());
	    }

        /// <summary>
        /// Returns the first class whose name matches, or null when none does.
        /// </summary>
        public Class Find(String className){
	        ExceptionIxsazo.ThrowArgumentIsNull(className);
	        foreach(Class cls in this) {
		        if (cls.GetName() == className) {
                    return cls;
                }
	        }
		    return null;
	    }

        public override String ToString(){
            String hcs_text = "{ ";
	        // Example: a live class A, a null entry and a class whose handle is no longer alive
	        // give "{ A <null> <dead class> }".
	        foreach(Class hcs_cls in this) {
		        if (hcs_cls == null){
		            hcs_text = hcs_text + "<null> ";
                }
		        else if (hcs_cls.IsAlive()) {
                    hcs_text = hcs_text + hcs_cls.GetName() + " ";
                } else { 
                    hcs_text = hcs_text + "<dead class> ";
                }
	        }
            return hcs_text + "}";
        }

        Class HVBA.IClassList.this[int index] { get { return this[index]; } set { this[index] = value; } }
        int HVBA.IClassList.IndexOf(Class e, int first) { return IndexOf(e, first); }
        int HVBA.IClassList.IndexOf(Class e, int first, int count) { return IndexOf(e, first, count); }
        void HVBA.IClassList.Reverse() { Reverse(); }
        System.Collections.IEnumerator HVBA.IClassList.GetEnumerator() { return GetEnumerator(); }
    }
}
