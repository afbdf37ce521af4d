/*
 * Wraps a native class collection, which can be created empty, loaded from a file, or found again
 * from a native pointer through Convert. Each constructor registers an hcs_HObject with
 * hcs_Manager and writes the slot index into the native backpointer; Convert reads that index back
 * to reuse the wrapper. Every operation goes through hcs_myPointer, which refuses to work once the
 * handle's pointer has been cleared. On Windows, file names reach native code as the managed
 * string; elsewhere they are converted with UTF8.
 */
using System;
using System.Runtime.InteropServices;
using hcs_CSCallback;

namespace HAPI {
    public class ClassCollection{
        internal hcs_HObject hcs_hobject;    
        internal unsafe void *hcs_myPointer(){
	        // The handle is alive only while its pointer is non-null.
	        // hcs_Manager.hcs_DeleteHObject sets it to null.
	        if (! hcs_hobject.hcs_IsAlive()) {
		        throw new ExceptionObjectNotAlive();
            }
            return hcs_hobject.hcs_GetCPointer();
        }

        public Boolean IsAlive(){
	        return hcs_hobject.hcs_IsAlive();
        }

        public unsafe ClassCollection(){
	        void *ptr = hcs_CApi.hcs_C.h_new_class_collection();
            ExceptionIxsazo.ThrowIfNull(ptr);
	        hcs_hobject = new hcs_HObject(this, ptr);
            hcs_CApi.hcs_C.h_cc_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
        }

        public unsafe ClassCollection(String hkbFileName, String password){
            // The argument is the result of the null comparison, so a null file name is rejected
            // before any native call.
            ExceptionIxsazo.ThrowArgumentIsNull(hkbFileName == null);
            void *ptr;
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
                ptr = hcs_CApi.hcs_C.h_kb_load_class_collection(hkbFileName, hcs_CApi.hcs_C.UTF8(password));
            } else {
	            ptr = hcs_CApi.hcs_C.h_kb_load_class_collection(hcs_CApi.hcs_C.UTF8(hkbFileName), hcs_CApi.hcs_C.UTF8(password));
            }
            ExceptionIxsazo.ThrowIfNull(ptr);
	        hcs_hobject = new hcs_HObject(this, ptr);
	        hcs_CApi.hcs_C.h_cc_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
        }

        /// <summary>
        /// Loads without a password by passing null as the password.
        /// </summary>
        public ClassCollection(String hkbFileName) : this(hkbFileName, null){
        }

        internal unsafe ClassCollection(void* hcs_ccPointer){
	        hcs_hobject = new hcs_HObject(this, hcs_ccPointer);
	        hcs_CApi.hcs_C.h_cc_set_backpointer(hcs_myPointer(), hcs_Manager.hcs_NewRef(hcs_hobject), hcs_Manager.hcs_delete);
        }

        public unsafe void Delete() {
	        ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_cc_delete(hcs_myPointer()));
        }

        internal static unsafe ClassCollection Convert(void* hcs_ccPointer){
	        if ((UIntPtr) hcs_ccPointer == UIntPtr.Zero){
                ExceptionIxsazo.ThrowException();
                return null;
            }
            ClassCollection hcs_cc = null;
            // A value of -1 means no wrapper is registered for this native collection yet. Any
            // other value is the manager slot that holds the existing wrapper.
            int hcs_index = hcs_CApi.hcs_C.h_cc_get_backpointer(hcs_ccPointer);
            if (hcs_index != -1){
                hcs_cc = (ClassCollection) hcs_Manager.hcs_GetHObject(hcs_index).hcs_GetCSApiObject();
            } else {
                hcs_cc = new ClassCollection(hcs_ccPointer);
            }
	        return hcs_cc;
	    }
    
        public unsafe Class GetClassByName(String name){
	        ExceptionIxsazo.ThrowArgumentIsNull(name);
	        return Class.hcs_Convert(hcs_CApi.hcs_C.h_cc_get_class_by_name(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(name)));
        }

        /// <summary>
        /// Builds a new ClassList on every call. Classes that already have wrappers are reused
        /// through Class.hcs_Convert.
        /// </summary>
        public unsafe ClassList GetMembers(){
	        return new ClassList(hcs_CApi.hcs_C.h_cc_get_members(hcs_myPointer()));
        }

	    public void ParseClasses(String netStringOrFileName){
	        ParseClasses(netStringOrFileName, new DefaultClassParseListener());
	    }

        public unsafe void ParseClasses(String netStringOrFileName, ClassParseListener parseListener){
            ExceptionIxsazo.ThrowArgumentIsNull(netStringOrFileName);
            // The listener is put in a manager slot with a null native pointer. Its index, cast to
            // a pointer, goes to the parser as the last argument next to the class and error
            // handlers. The finally block frees the slot even when parsing throws.
            int hcs_index = hcs_Manager.hcs_NewRef(new hcs_HObject(parseListener, null));
            Boolean netDescription = false;
            // The text is tested only on Windows. A result of 0 marks it as a net description and
            // sends it to hcs_net_parse_classes_utf16. Any other result, and every call on other
            // platforms, takes the UTF8 h_net_parse_classes path.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
                int value = hcs_CApi.hcs_C._h_string_is_net_description(hcs_CApi.hcs_C.UTF8(netStringOrFileName));
                ExceptionIxsazo.ThrowIfUnderZero(value);
                netDescription = value == 0;
            }
	        try {
	            ExceptionIxsazo.ThrowException(netDescription ? hcs_CApi.hcs_C.hcs_net_parse_classes_utf16(netStringOrFileName, hcs_myPointer(), hcs_CApi.hcs_C.hcs_get_class_handler, hcs_CApi.hcs_C.hcs_error_handler, (void *) hcs_index) :
	                                                               hcs_CApi.hcs_C.h_net_parse_classes(hcs_CApi.hcs_C.UTF8(netStringOrFileName), hcs_myPointer(), hcs_CApi.hcs_C.hcs_get_class_handler, hcs_CApi.hcs_C.hcs_error_handler, (void*) hcs_index));
	        } finally {
                hcs_Manager.hcs_DeleteHObject(hcs_index);
            }
	    }
	    
        public unsafe String ToNetString(){
	        return ExceptionIxsazo.CheckStringAndFree(hcs_CApi.hcs_C.h_cc_to_net_string(hcs_myPointer()));
	    }

        public String ToString() {
            // Example: members named A and B give "{ A B }".
            return GetMembers().ToString();
        }

        public unsafe void SaveAsNet(String fileName){
	        ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowException(RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? hcs_CApi.hcs_C.h_cc_save_as_net(hcs_myPointer(), fileName) : 
	                                                                                  hcs_CApi.hcs_C.h_cc_save_as_net(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(fileName)));
        }

        public unsafe void SaveAsKB(String fileName){
	        ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            // This overload saves with a null password.
            ExceptionIxsazo.ThrowException(RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? hcs_CApi.hcs_C.h_cc_save_as_kb(hcs_myPointer(), fileName, null) :
	                                                                                  hcs_CApi.hcs_C.h_cc_save_as_kb(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(fileName), null));
        }

	    public unsafe void SaveAsKB(String fileName, String password){
            // Here both the file name and the password must be non-null.
            ExceptionIxsazo.ThrowArgumentIsNull(fileName == null || password == null);
	        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
		        ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_cc_save_as_kb(hcs_myPointer(), fileName, hcs_CApi.hcs_C.UTF8(password)));
	        } else {
                ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_cc_save_as_kb(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(fileName), hcs_CApi.hcs_C.UTF8(password)));
	        }
        }
    }
}
