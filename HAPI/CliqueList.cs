/*
 * A list of Clique wrappers built from a native null-terminated array. The HVBA.ICliqueList
 * members forward to List<Clique>.
 */
using System;
using System.Collections.Generic;
using hcs_CSCallback;

namespace HAPI{
    public class CliqueList : List<Clique>, HVBA.ICliqueList{
	    public CliqueList() : base(){
	    }

        internal unsafe CliqueList(void **hcs_cliqueList){
	        ExceptionIxsazo.ThrowIfNull(hcs_cliqueList);
            // Entry 0 is fetched before the loop and the index then counts up from 1, so the first
            // null entry ends the walk. Each clique goes through Clique.hcs_Convert and so keeps
            // its single wrapper.
            void *hcs_clique = hcs_CApi.hcs_C._h_clique_get_clique_from_list(hcs_cliqueList, 0);
	        int hcs_index = 1;
	        while ((UIntPtr) hcs_clique != UIntPtr.Zero) {
                Add(Clique.hcs_Convert(hcs_clique));
                hcs_clique = hcs_CApi.hcs_C._h_clique_get_clique_from_list(hcs_cliqueList, hcs_index);
		        hcs_index++;
	        }
	    }

        /// <summary>
        /// Collects each clique's manager handle in list order and returns a new list on every
        /// call.
        /// </summary>
        internal List<hcs_HObject> hcs_GetCliqueHObjects(){
	        List<hcs_HObject> hcs_list = new List<hcs_HObject>();
	        foreach(Clique hcs_clique in this){
		        hcs_list.Add(hcs_clique.hcs_hobject);
            }
	        return hcs_list;
	    }

        Clique HVBA.ICliqueList.this[int index] { get { return this[index]; } set { this[index] = value; } }
        int HVBA.ICliqueList.IndexOf(Clique e, int first) { return IndexOf(e, first); }
        int HVBA.ICliqueList.IndexOf(Clique e, int first, int count) { return IndexOf(e, first, count); }
        void HVBA.ICliqueList.Reverse() { Reverse(); }
        System.Collections.IEnumerator HVBA.ICliqueList.GetEnumerator() { return GetEnumerator(); }
    }
}
