/*
 * A List of JunctionTree that can be filled from a native linked list. The native constructor
 * follows the next pointers and wraps each node through JunctionTree.FromCHandle, so trees that
 * already have wrappers are reused. ToHandleList gathers the handle of each tree for passing back
 * to native code.
 */
using ixsazo_net;


namespace HAPI
{
    // JunctionTreeList member functions:

    public class JunctionTreeList
         : System.Collections.Generic.List<JunctionTree>
    {

        // Constructor:

        public JunctionTreeList() : base() { }


        // Constructor:

        internal unsafe JunctionTreeList(void* list)
        {
            ExceptionIxsazo.ThrowIfNull(list);
            void* l = list;

            // The walk starts at the list pointer itself and stops when h_list_get_next returns
            // null.
            while (l != (void*)0)
            {
                Add(JunctionTree.FromCHandle(l));
                l = domainsPINVOKE.h_list_get_next(l);
            }
        }


        internal System.Collections.Generic.List<hapi_interop.HandleObject> ToHandleList()
        {
            System.Collections.Generic.List<hapi_interop.HandleObject> retVal = new System.Collections.Generic.List<hapi_interop.HandleObject>();

            foreach (JunctionTree e in this)
            {
                // The handles are collected without a liveness check on each tree.
                retVal.Add(e.handle);
            }

            return retVal;
        }

    }

}
