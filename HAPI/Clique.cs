/*
 * Wraps a native junction-tree clique. It has no public constructor: hcs_Convert either reuses the
 * wrapper found through the native backpointer or builds and registers a new one. Members and
 * neighbours are read from native memory again on each call.
 */
using System;
using hcs_CSCallback;

namespace HAPI {
    public class Clique{
	    internal hcs_HObject hcs_hobject;
        /// <summary>
        /// Throws ExceptionObjectNotAlive once the manager has cleared the handle's pointer, before
        /// any native call is made.
        /// </summary>
        internal unsafe void *hcs_myPointer(){
	        if (! hcs_hobject.hcs_IsAlive()) {
		        throw new ExceptionObjectNotAlive();
            }
            return hcs_hobject.hcs_GetCPointer();
        }

        public Boolean IsAlive(){
	        return hcs_hobject.hcs_IsAlive();
        }

        internal unsafe Clique(void* hcs_cliquePointer){
	        hcs_hobject = new hcs_HObject(this, hcs_cliquePointer);
	        hcs_CApi.hcs_C.h_clique_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
	    }
	
        internal static unsafe Clique hcs_Convert(void* hcs_cliquePtr){
	        // A null pointer means the native lookup failed. ThrowException() is called, and if it
	        // returns, the result is null.
	        if ((UIntPtr) hcs_cliquePtr == UIntPtr.Zero) {
                ExceptionIxsazo.ThrowException();
                return null;
            }
            Clique hcs_clique = null;
            int hcs_index = hcs_CApi.hcs_C.h_clique_get_backpointer(hcs_cliquePtr);
            if (hcs_index == -1) {
                hcs_clique = new Clique(hcs_cliquePtr);
            } else {
                hcs_clique = (Clique) hcs_Manager.hcs_GetHObject(hcs_index).hcs_GetCSApiObject();
            }
	        return hcs_clique;
	    }

        public unsafe JunctionTree GetJunctionTree(){
	        return JunctionTree.hcs_Convert(hcs_CApi.hcs_C.h_clique_get_junction_tree(hcs_myPointer()));
	    }

        public unsafe NodeList GetMembers(){
	        return new NodeList(hcs_CApi.hcs_C.h_clique_get_members(hcs_myPointer()));
	    }

        public unsafe CliqueList GetNeighbors(){
	        return new CliqueList(hcs_CApi.hcs_C.h_clique_get_neighbors(hcs_myPointer()));
	    }
    }

}
