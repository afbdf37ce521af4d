/*
 * Gives managed access to a native junction tree and keeps one wrapper for each native tree. When
 * a wrapper is built, it registers its HandleObject with CallbackHandler and stores the
 * registration index on the native tree as its client. FromCHandle reads that index back, so a
 * pointer it has already seen resolves to the same managed object. Every query first goes through
 * cHandle(), which refuses a handle that is no longer alive, then calls domainsPINVOKE. Boolean
 * results go through CheckBoolean and numeric results through an ExceptionIxsazo check.
 */
using ixsazo_net;


namespace HAPI
{
    // JunctionTree member functions:

    public class JunctionTree
    {

        // Handle (hapi_interop.HandleObject) within the domain
        internal hapi_interop.HandleObject handle;


        // Ensure that the object is still alive
        internal unsafe void* cHandle()
        {
            // If the native object is gone, this guard throws before any native call can receive
            // its pointer.
            if (!handle.IsAlive())
            {
                throw new ExceptionObjectNotAlive();
            }

            // The native pointer comes from the handle, so every member function reaches native
            // code through this single check.
            void* retVal = handle.BelongsTo();
            return retVal;
        }


        public bool IsAlive()
        {
            bool retVal = handle.IsAlive();
            return retVal;
        }


        // Constructor:

        internal unsafe JunctionTree(void* pointer)
        {
            // A null pointer is rejected before a HandleObject is made for it.
            ExceptionIxsazo.ThrowIfNull(pointer);
            handle = new hapi_interop.HandleObject(this, pointer);
            // The handle must be assigned before this line, because cHandle() reads it.
            // Registering the handle and storing its index as the client is what lets FromCHandle
            // find this wrapper again later.
            domainsPINVOKE.h_junction_tree_set_client(cHandle(), hapi_interop.CallbackHandler.Register(handle));
        }


        // FromCHandle function:

        internal static unsafe JunctionTree FromCHandle(void* pointer)
        {
            JunctionTree retVal;

            // A null pointer is treated as a native failure: ThrowException is called with no
            // argument, and if it does not throw, null is returned.
            if (pointer == (void*)0)
            {
                ExceptionIxsazo.ThrowException();
                return null;
            }

            retVal = null;
            int t = domainsPINVOKE.h_junction_tree_get_client_index(pointer);

            // A client index of -1 means no wrapper exists yet, so a new one is made, and its
            // constructor registers it.
            if (t == -1)
            {
                retVal = new JunctionTree(pointer);
            }

            else
            {
                // Otherwise the index selects the registered HandleObject, and its owner is the
                // wrapper created earlier.
                retVal = (JunctionTree)hapi_interop.CallbackHandler.Lookup(t).GetOwner();
            }

            return retVal;
        }


        // Member functions:

        public unsafe bool CgEvidenceIsPropagated()
        {
            bool retVal = ExceptionIxsazo.CheckBoolean(domainsPINVOKE.h_junction_tree_cg_evidence_is_propagated(cHandle()));
            return retVal;
        }


        public unsafe bool EquilibriumIs(Domain.Equilibrium equilibrium)
        {
            bool retVal = ExceptionIxsazo.CheckBoolean(domainsPINVOKE.h_junction_tree_equilibrium_is(cHandle(), Domain.toC(equilibrium)));
            return retVal;
        }


        public unsafe bool EvidenceIsPropagated()
        {
            bool retVal = ExceptionIxsazo.CheckBoolean(domainsPINVOKE.h_junction_tree_evidence_is_propagated(cHandle()));
            return retVal;
        }


        public unsafe bool EvidenceModeIs(Domain.EvidenceMode mode)
        {
            bool retVal = ExceptionIxsazo.CheckBoolean(domainsPINVOKE.h_junction_tree_evidence_mode_is(cHandle(), Domain.toC(mode)));
            return retVal;
        }


        public unsafe bool EvidenceToPropagate()
        {
            bool retVal = ExceptionIxsazo.CheckBoolean(domainsPINVOKE.h_junction_tree_evidence_to_propagate(cHandle()));
            return retVal;
        }


        public unsafe CliqueList GetCliques()
        {
            CliqueList retVal = new CliqueList(domainsPINVOKE.h_junction_tree_get_cliques(cHandle()));
            return retVal;
        }


        public unsafe double GetConflict()
        {
            double retVal = domainsPINVOKE.h_junction_tree_get_conflict(cHandle());
            ExceptionIxsazo.ThrowIfUnderZero(retVal);
            return retVal;
        }


        public unsafe Clique GetRoot()
        {
            Clique retVal = Clique.FromCHandle(domainsPINVOKE.h_junction_tree_get_root(cHandle()));
            return retVal;
        }


        public unsafe bool LikelihoodIsPropagated()
        {
            bool retVal = ExceptionIxsazo.CheckBoolean(domainsPINVOKE.h_junction_tree_likelihood_is_propagated(cHandle()));
            return retVal;
        }


        public unsafe void Propagate(Domain.Equilibrium equilibrium, Domain.EvidenceMode evidenceMode)
        {
            // Both enum arguments are converted with Domain.toC before the call, and the returned
            // status is checked.
            ExceptionIxsazo.ThrowException(domainsPINVOKE.h_junction_tree_propagate(cHandle(), Domain.toC(equilibrium), Domain.toC(evidenceMode)));
        }


        public unsafe bool TablesToPropagate()
        {
            bool retVal = ExceptionIxsazo.CheckBoolean(domainsPINVOKE.h_junction_tree_tables_to_propagate(cHandle()));
            return retVal;
        }


        public unsafe uint GetTotalCGSize()
        {
            uint size = domainsPINVOKE.h_junction_tree_get_total_cg_size(cHandle());
            // The check with no argument runs after the native call, so an error is raised before
            // the size is pruned and returned.
            ExceptionIxsazo.ThrowException();
            uint retVal = IntegerUtil.prune(size);
            return retVal;
        }


        public unsafe uint GetTotalSize()
        {
            uint size = domainsPINVOKE.h_junction_tree_get_total_size(cHandle());
            // Same order as GetTotalCGSize: the native call comes first, then the error check,
            // then the prune.
            ExceptionIxsazo.ThrowException();
            uint retVal = IntegerUtil.prune(size);
            return retVal;
        }

    }

}
