/*
 * Copies each native attribute's key and value into a managed Attribute. hcs_createAttributeList
 * follows the native chain from its first pointer and wraps each node in turn.
 */
using System;
using System.Collections.Generic;
using hcs_CSCallback;


namespace HAPI{
    public class Attribute{
        private String hcs_key;
        private String hcs_value;

        /// <summary>
        /// Both strings are read once here, so later native changes to the attribute do not show up
        /// in this object.
        /// </summary>
        private unsafe Attribute(void* hcs_attributePtr){
            hcs_key = ExceptionIxsazo.CheckString(hcs_CApi.hcs_C.h_attribute_get_key(hcs_attributePtr)) ;          
            hcs_value = ExceptionIxsazo.CheckString(hcs_CApi.hcs_C.h_attribute_get_value(hcs_attributePtr));          
        }

        public String GetKey(){
            return hcs_key;
        }

        public String GetValue(){
            return hcs_value;
        }

        internal static unsafe List<Attribute> hcs_createAttributeList(void* hcs_attrPtr){
	        List<Attribute> hcs_attributeList = new HVBA.AttributeList();
	        // A null pointer ends the chain. If the first pointer is null, the list comes back
	        // empty after the error check.
	        while((UIntPtr) hcs_attrPtr != UIntPtr.Zero) {
	            hcs_attributeList.Add(new Attribute(hcs_attrPtr));
		        hcs_attrPtr = hcs_CApi.hcs_C.h_attribute_get_next(hcs_attrPtr);
            }
            ExceptionIxsazo.ThrowException();
	        return hcs_attributeList;
        }

    }
}
