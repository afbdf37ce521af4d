/*
 * A List of Node that can be filled from a native list by index. ToHandleList turns it back into
 * handles, checking each node for liveness first.
 */
using ixsazo_net;


namespace HAPI
{
    // NodeList member functions:

    public class NodeList
         : System.Collections.Generic.List<Node>
    {

        // Constructor:

        public NodeList() : base() { }


        // Constructor:

        internal unsafe NodeList(void* list)
        {
            ExceptionIxsazo.ThrowIfNull(list);
            // Reads the elements by position starting at 0. The loop ends at the first null, so an
            // empty native list yields an empty NodeList.
            void* l = domainsPINVOKE.h_list_get_nth(list, 0);
            int i = 1;

            while (l != (void*)0)
            {
                Add(Node.FromCHandle(l));
                // i starts at 1 and is incremented after use. This fetches elements 1, 2, 3 and so
                // on, following element 0 read above.
                l = domainsPINVOKE.h_list_get_nth(list, i++);
            }
        }


        internal unsafe System.Collections.Generic.List<hapi_interop.HandleObject> ToHandleList()
        {
            System.Collections.Generic.List<hapi_interop.HandleObject> retVal = new System.Collections.Generic.List<hapi_interop.HandleObject>();

            foreach (Node e in this)
            {
                // A dead node throws here, so the handle list is never returned partly built.
                e.cHandle();    // check that element is alive
                retVal.Add(e.handle);
            }

            return retVal;
        }

    }

}
