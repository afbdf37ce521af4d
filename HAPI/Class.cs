/*
 * Wraps a native class held by a class collection and exposes its name, its input, output and
 * instance nodes, and domain creation. Each wrapper registers an hcs_HObject with hcs_Manager and
 * writes the returned index into the native backpointer. hcs_Convert reads that index to return
 * the existing Class instead of making a second one for the same native pointer.
 */
using System;
using hcs_CSCallback;

namespace HAPI{
    public class Class : NetworkModel{

        /// <summary>
        /// The order of steps matters. The native class must exist and be non-null before the
        /// handle is made, and the backpointer is set last because it needs the handle's manager
        /// index.
        /// </summary>
        public unsafe Class(ClassCollection cc){
            ExceptionIxsazo.ThrowArgumentIsNull(cc);
            void *ptr = hcs_CApi.hcs_C.h_cc_new_class(cc.hcs_myPointer());
            ExceptionIxsazo.ThrowIfNull(ptr);
            hcs_hobject = new hcs_HObject(this, ptr);
	        hcs_CApi.hcs_C.h_network_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
	    }

        public Class(ClassCollection cc, String name) : this(cc){
	        // If naming fails, the new class is deleted before the exception is rethrown, so a
	        // failed call leaves no unnamed class behind in the collection.
	        try{
		        SetName(name);
	        } catch (ExceptionIxsazo e) {
                Delete();
	            throw e;
	        }
        }
	    
        internal unsafe Class(void *hcs_classPointer){
	        hcs_hobject = new hcs_HObject(this, hcs_classPointer);
	        hcs_CApi.hcs_C.h_network_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
        }
	
        public override unsafe void Delete() {
	        ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_class_delete(hcs_myPointer()));
        }

        internal static unsafe Class hcs_Convert(void* hcs_classPointer){
	        // A null pointer leads to a call to ThrowException() and, if that returns, a null
	        // Class. A backpointer of -1 means no wrapper is registered yet, so a new one is built
	        // and registers itself.
	        if ((UIntPtr) hcs_classPointer == UIntPtr.Zero){
                ExceptionIxsazo.ThrowException();
                return null;
            }
	        else{
                int hcs_index = hcs_CApi.hcs_C.h_domain_get_backpointer(hcs_classPointer);
                if (hcs_index != -1){
		            return (Class) hcs_Manager.hcs_GetHObject(hcs_index).hcs_GetCSApiObject();
                }
		        else{
		            return new Class(hcs_classPointer);
		        }
	        }	  
	    }

	    public Domain CreateDomain(){
	        return new Domain(this);
	    }

	    public Domain CreateDBNDomain(uint numberOfSlices){
	        return new Domain(this, hcs_TypePruner.prune(numberOfSlices));
	    }

	    public unsafe ClassCollection GetClassCollection(){
	        void *ptr = hcs_CApi.hcs_C.h_class_get_class_collection(hcs_myPointer());
	        ExceptionIxsazo.ThrowIfNull(ptr);
            // Relies on the collection already having a registered wrapper. Unlike
            // ClassCollection.Convert, it never builds a new one.
            return (ClassCollection)hcs_Manager.hcs_GetHObject(hcs_CApi.hcs_C.h_cc_get_backpointer(ptr)).hcs_GetCSApiObject();
	    }

        public unsafe NodeList GetInputs(){
	        return new NodeList(hcs_CApi.hcs_C.h_class_get_inputs(hcs_myPointer()));
	    }

        public unsafe NodeList GetInstances(){
	        return new NodeList(hcs_CApi.hcs_C.h_class_get_instances(hcs_myPointer()));
	    }

        public unsafe NodeList GetOutputs(){
	        return new NodeList(hcs_CApi.hcs_C.h_class_get_outputs(hcs_myPointer()));
	    }

        public unsafe String GetName(){
	        return ExceptionIxsazo.CheckString(hcs_CApi.hcs_C.h_class_get_name(hcs_myPointer()));
	    }

        public unsafe void SetName(String name){
            ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_class_set_name(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(name)));
        }

        /// <summary>
        /// Returns true when any node of this class is an InstanceNode whose class matches a list
        /// entry. ClassList.Contains compares classes by name.
        /// </summary>
        internal Boolean hcs_ContainsInstanceOf(ClassList hcs_list){
	        ExceptionIxsazo.ThrowArgumentIsNull(hcs_list);	
	        foreach(Node hcs_node in GetNodes()){
		        if ((hcs_node is InstanceNode) && hcs_list.Contains(((InstanceNode) (Object) hcs_node).GetInstanceClass())){
		            return true;
                }
	        }		
	        return false;
	    }
    }
}
