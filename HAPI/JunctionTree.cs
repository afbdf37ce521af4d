namespace HAPI
{

    /// <summary>
    /// A junction tree is a tree of cliques created from the nodes of a domain.
    ///   </summary>
    /// <seealso cref= Clique ></seealso>
    /// <seealso cref= Separator ></seealso>
    public class JunctionTree {
        /// <summary>
        /// Links this wrapper to its native junction tree. Its liveness decides whether any native
        /// call may go ahead.
        /// </summary>
        internal hcs_CSCallback.hcs_HObject hcs_hobject;

        /// <summary>
        /// Every native call goes through here. Using a tree after its native side is gone
        /// therefore raises ExceptionObjectNotAlive instead of passing on a dead pointer.
        /// </summary>
        internal unsafe void* hcs_myPointer() {
            if (!hcs_hobject.hcs_IsAlive()) {
                throw new ExceptionObjectNotAlive();
            }
            return hcs_hobject.hcs_GetCPointer();
        }

        /// <summary>
        /// Unlike hcs_myPointer, this only reports liveness and never throws.
        /// </summary>
        public bool IsAlive() {
            return hcs_hobject.hcs_IsAlive();
        }

        /// <summary>
        /// hcs_Convert calls this when the native tree has no registered wrapper yet.
        /// </summary>
        internal unsafe JunctionTree(void* hcs_jtreePtr) {
            // The pointer is checked before the handle is built, so a handle never wraps a null
            // tree.
            ExceptionIxsazo.ThrowIfNull(hcs_jtreePtr);
            this.hcs_hobject = new hcs_CSCallback.hcs_HObject(this, hcs_jtreePtr);
            // Registering this object as the backpointer makes later hcs_Convert calls for the
            // same pointer return it, so one native tree maps to one wrapper.
            hcs_CApi.hcs_C.h_jt_set_backpointer(hcs_myPointer(), hcs_CSCallback.hcs_Manager.hcs_NewRef(this.hcs_hobject), hcs_CSCallback.hcs_Manager.hcs_delete);
        }

        internal static unsafe JunctionTree hcs_Convert(void* hcs_jtreePtr) {
            // A null pointer is reported through ThrowException. Null is returned only if that
            // call does not throw.
            if (hcs_jtreePtr == null) {
                ExceptionIxsazo.ThrowException();
                return null;
            }

            JunctionTree hcs_ret = null;
            int hcs_backPointerIndex = hcs_CApi.hcs_C.h_junction_tree_get_backpointer(hcs_jtreePtr);
            // -1 means no wrapper has been registered for this tree, so one is created. Any other
            // value is an index into hcs_Manager, and the wrapper already stored there is reused.
            if (hcs_backPointerIndex == -1) {
                hcs_ret = new JunctionTree(hcs_jtreePtr);
            } else {
                hcs_ret = (JunctionTree)hcs_CSCallback.hcs_Manager.hcs_GetHObject(hcs_backPointerIndex).hcs_GetCSApiObject();
            }

            return hcs_ret;
        }

        /// <summary>
        /// Check whether the current evidence is propagated in the conditional Gaussian sense.
        ///   </summary>
        /// /// <returns>  true &lt;=&gt; the potentials held by the cliques in the junction tree represent a propagated
        ///           state regarding the current evidence in the conditional Gaussian sense
        /// </returns>
        public unsafe bool CgEvidenceIsPropagated() {
            return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_jt_cg_evidence_is_propagated(hcs_myPointer()));
        }

        /// <summary>
        /// Check whether the potentials held by the cliques in the junction tree represent
        /// a propagated state wrt. the equilibrium.
        ///   </summary>
        /// /// <param name="equilibrium"> to check
        /// /// <returns>  true &lt;=&gt; the potentials held by the cliques in the junction tree represent a propagated
        ///           state wrt. <code>equilibrium</code>
        /// </returns>
        public unsafe bool EquilibriumIs(Domain.Equilibrium equilibrium) {
            // The managed enum is converted with Domain.toC before it crosses into native code.
            return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_jt_equilibrium_is(hcs_myPointer(), Domain.toC(equilibrium)));
        }

        /// <summary>
        /// Check whether the potentials held by the cliques in the junction tree represent a
        /// propagated state regarding the current findings.
        ///   </summary>
        /// /// <returns>  true &lt;=&gt; the potentials held by the cliques in the junction tree represent a propagated
        ///           state regarding the current findings
        /// </returns>
        public unsafe bool EvidenceIsPropagated() {
            return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_jt_evidence_is_propagated(hcs_myPointer()));
        }

        /// <summary>
        /// Check whether the potentials held by the cliques in the junction tree represent a propagated state wrt. an
        /// evidence mode.
        ///   </summary>
        /// /// <param name="mode"> the evidence mode
        /// /// <returns>  true &lt;=&gt; the current potentials held by the cliques in the junction tree represent a
        ///           propagated state wrt. <code>mode</code>
        /// </returns>
        public unsafe bool EvidenceModeIs(Domain.EvidenceMode mode) {
            return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_jt_evidence_mode_is(hcs_myPointer(), Domain.toC(mode)));
        }

        /// <summary>
        /// Check whether the evidence is to be propagated.
        ///   </summary>
        /// /// <returns>  true &lt;=&gt; the evidence is to be propagated
        /// </returns>
        public unsafe bool EvidenceToPropagate() {
            return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_jt_evidence_to_propagate(hcs_myPointer()));
        }

        /// <summary>
        /// Get the cliques of the junction tree.
        ///   </summary>
        /// /// <returns> the cliques
        /// </returns>
        public unsafe CliqueList GetCliques() {
            return new CliqueList(hcs_CApi.hcs_C.h_jt_get_cliques(hcs_myPointer()));
        }

        /// <summary>
        /// Get the conflict for the current evidence.
        /// Note that the set of findings is assumed to be propagated.
        ///   </summary>
        /// /// <returns>  the conflict
        /// </returns>
        public unsafe double GetConflict() {
            double value = hcs_CApi.hcs_C.h_jt_get_conflict(hcs_myPointer());
            // A negative value is treated as failure and raised, so a returned conflict is zero or
            // more. The findings must already be propagated.
            ExceptionIxsazo.ThrowIfUnderZero(value);
            return value;
        }

        /// <summary>
        /// Get the root clique of the junction tree.
        ///   </summary>
        /// /// <returns> the root clique
        /// </returns>
        public unsafe Clique GetRoot() {
            return Clique.hcs_Convert(hcs_CApi.hcs_C.h_jt_get_root(hcs_myPointer()));
        }

        /// <summary>
        /// Check whether the findings are propagated in the likelihood sense.
        ///   </summary>
        /// /// <returns>  true &lt;=&gt; the potentials held by the cliques in the junction tree represent a propagated
        ///           likelihood
        /// </returns>
        public unsafe bool LikelihoodIsPropagated() {
            return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_jt_likelihood_is_propagated(hcs_myPointer()));
        }

        /// <summary>
        /// Propagate the evidence in the domain wrt. an equilibrium and mode.
        ///   </summary>
        /// /// <param name="equilibrium"> the equilibrium
        /// /// <param name="evidenceMode">  the evidence mode
        /// </param>
        public unsafe void Propagate(Domain.Equilibrium equilibrium, Domain.EvidenceMode evidenceMode) {
            // Both enums are converted with Domain.toC, and the status from the native propagation
            // is checked afterwards.
            ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_jt_propagate(hcs_myPointer(), Domain.toC(equilibrium), Domain.toC(evidenceMode)));
        }

        /// <summary>
        /// Check whether there are tables to propagate.
        ///   </summary>
        /// /// <returns>  true &lt;=&gt; there are tables to be propagated
        /// </returns>
        public unsafe bool TablesToPropagate() {
            return ExceptionIxsazo.CheckBoolean(hcs_CApi.hcs_C.h_jt_tables_to_propagate(hcs_myPointer()));
        }

        /// <summary>
        /// Get the total size of the clique tables (in potential entries), where only continuous
        /// variables contribute to the size.
        ///   </summary>
        /// /// <returns>  the total size of the clique tables (in potential entries), where only continuous variables
        ///           contribute to the size
        /// </returns>
        public unsafe uint GetTotalCGSize() {
            uint hcs_ret = hcs_CApi.hcs_C.h_jt_get_total_cg_size(hcs_myPointer());
            // The native call returns the size itself rather than a status. ThrowException is
            // therefore called afterwards to surface any error from it before the value is used.
            ExceptionIxsazo.ThrowException();
            return (hcs_TypePruner.prune(hcs_ret));
        }

        /// <summary>
        /// Get the total size of the clique tables (in potential entries).
        ///   </summary>
        /// /// <returns>  the total size of the clique tables (in potential entries)
        /// </returns>
        public unsafe uint GetTotalSize() {
            uint hcs_ret = hcs_CApi.hcs_C.h_jt_get_total_size(hcs_myPointer());
            // Same pattern as GetTotalCGSize: the size comes back directly, and errors are checked
            // in a separate step.
            ExceptionIxsazo.ThrowException();
            return (hcs_TypePruner.prune(hcs_ret));
        }
    }
}
