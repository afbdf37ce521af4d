namespace HAPI
{
  using System;

/**
 * Class representing a junction tree.
 * <P><B>Class hierarchy:</B><br>
 *   Object &rarr; Haxx &rarr; JunctionTree </P>
 * @see NetworkModel
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("d5b0c5c7-76f9-4d78-1bc2-eda1baf3ecd3")]
  public class JunctionTree
  { 
      /* The handle of the native junction tree.
      */
      internal hhh10935.hhh13856 handle;

      /* Get the internal handle.
       * @exception ExceptionObjectNotAlive If the handle object is not alive.
       **/
      internal unsafe void* GetHandle()
        {
          void* result;

          // Every native call in this class passes through here, so a released tree fails with
          // ExceptionObjectNotAlive before any pointer reaches native code.
          if (!handle.hhh14935())
          {
            throw new ExceptionObjectNotAlive();
          }
          result = handle.hhh16133();
          return result;
        }

    /* Whether the object is alive, i.e., whether the native resource has been allocated but not yet
     * deallocated.
     *
     * @returns whether the native resource is still present.
     */
    public bool IsAlive()
    {
      bool result;
      // Unlike GetHandle, this never throws, so callers can test liveness before making other
      // calls.
      result = handle.hhh14935();
      return result;
    }

      /** Internal. Class constructor. 
       * Used for wrapping existing HAPI objects.
       *
       * @param ixsazoJunctionTree is the HAPI C binding's internal representation of a junction tree.
       * @exception ExceptionIxsazo For internal errors.
       **/
      internal unsafe JunctionTree(void* ixsazoJunctionTree)
    {
      // A null pointer is refused before any handle is built.
      ExceptionIxsazo.ThrowIfNull(ixsazoJunctionTree);
      // Must be stored before the next line, because GetHandle reads handle.
      handle = new hhh10935.hhh13856(this, ixsazoJunctionTree);
      // Stores hhh10935.hhh13318.hhh11774(handle) on the native tree. Downcast reads an index back
      // with hhh15988 and builds a new wrapper only when that gives -1.
      hhh9526.hhh11629.hhh11649(GetHandle(), hhh10935.hhh13318.hhh11774(handle));
    }

      /* Downcast function.  It is assumed that the ixsazoJunctionTree refers to an HAPI object of the right type.
       *
       * @exception ExceptionIxsazo If ixsazoJunctionTree is <TT>null</TT>.
       */
      internal static unsafe JunctionTree Downcast(void* ixsazoJunctionTree)
        {
          JunctionTree result;
          int index;

          // A null pointer goes through the no-argument ThrowException; if that returns, the
          // result is null.
          if (ixsazoJunctionTree == null)
          { ExceptionIxsazo.ThrowException();
            return null;
          }
          result = null; 
          index = hhh9526.hhh11629.hhh15988(ixsazoJunctionTree);
          // On -1 a new wrapper is built, and its constructor stores an index on the native tree
          // for later lookups.
          if (index == -1)
          {
            result = new JunctionTree(ixsazoJunctionTree);
            return result;
          }
          // Otherwise the existing managed wrapper is fetched by index and cast. If that object is
          // not a JunctionTree, the cast throws InvalidCastException.
          result = (JunctionTree) hhh10935.hhh13318.hhh13626(index).hhh17402(); 
          return result;
        }

      /** Checks whether CG evidence has been propagated.
       * @returns <TT>true</TT> if CG evidence has been propagated, otherwise it returns <TT>false</TT>.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Propagate
       **/
      public unsafe bool CgEvidenceIsPropagated()
      {
        bool result;
        // The raw native result passes through ExceptionIxsazo.CheckBoolean rather than being
        // compared directly.
        result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh10275(GetHandle()));
        return result;
      }

      /** Check whether the potentials are in a certain equilibrium.
       *  The equilibrium of the potentials is implicit in the type of the evidence.
       * @param equilibrium is the equilibrium to check.
       * <TABLE WIDTH="75%">
       *   <TR>
       *     <TD ALIGN="LEFT" VALIGN="MIDDLE">VALUE</TD>
       *     <TD ALIGN="LEFT" VALIGN="MIDDLE">MEANING</TD>
       *   </TR>
       *   <TR>
       *     <TD WIDTH="21%">H_EQUILIBRIUM_SUM</TD>
       *     <TD WIDTH="79%">Check if the potentials are sum-equilibrium.</TD>
       *   </TR>
       *   <TR>
       *     <TD WIDTH="21%">H_EQUILIBRIUM_MAX</TD>
       *     <TD WIDTH="79%">Check if the potentials are max-equilibrium.</TD>
       *   </TR>
       * </TABLE>
       * @returns <TT>true</TT> if the potentials are in the specified equilibrium,
       * otherwise it returns <TT>false</TT>.
	   * @exception ExceptionIxsazo For internal errors.
       * @see #Propagate
       **/
      public unsafe bool EquilibriumIs(Domain.Equilibrium equilibrium)
      {
        bool result;
        // Domain.toC converts the managed enum for the native call. A new Equilibrium value needs
        // a matching conversion there.
        result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh12013(GetHandle(), Domain.toC(equilibrium)));
        return result;
      }

      /** Check whether the evidence has been propagated to the junction tree.
       * @returns <TT>true</TT> if the evidence has been propagated, otherwise it returns <TT>false</TT>.
       * @see #Propagate
       **/
      public unsafe bool EvidenceIsPropagated()
      {
        bool result;
        result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh16016(GetHandle()));
        return result;
      }

      /** Check whether the potentials of all cliques are in a certain evidence mode.
       *  The mode that the potentials are in is explicit in the types of the evidence.
       * @param mode is the evidence mode.
       * <TABLE WIDTH="75%">
       *   <TR>
       *     <TD ALIGN="LEFT" VALIGN="MIDDLE">VALUE</TD>
       *     <TD ALIGN="LEFT" VALIGN="MIDDLE">MEANING</TD>
       *   </TR>
       *   <TR>
       *     <TD WIDTH="21%">H_EVIDENCE_MODE_NORMAL</TD>
       *     <TD WIDTH="79%">Check if the potentials are in ordinary evidence mode.</TD>
       *   </TR>
       *   <TR>
       *     <TD WIDTH="21%">H_EVIDENCE_MODE_FAST_RETRACT</TD>
       *     <TD WIDTH="79%">Check if the potentials are in fast retraction mode.</TD>
       *   </TR>
       * </TABLE>
       * @returns <TT>true</TT> if the potentials of all cliques are in the specified evidence mode,
       * otherwise it returns <TT>false</TT>.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Propagate
       **/
      public unsafe bool EvidenceModeIs(Domain.EvidenceMode mode)
      {
        bool result;
        // Same conversion path as EquilibriumIs, through Domain.toC for EvidenceMode.
        result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh6376(GetHandle(), Domain.toC(mode)));
        return result;
      }

      /** Checks whether the propagation of evidence is pending.
       * @returns <TT>true</TT> if propagation of evidence is pending, otherwise it returns <TT>false</TT>.
       * @see #Propagate
       **/
      public unsafe bool EvidenceToPropagate()
      {
        bool result;
        result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh7585(GetHandle()));
        return result;
      }

      /** Returns the list of the cliques in the junction tree.
       * @see CliqueList
       **/
      public unsafe CliqueList GetCliques()
      {
        CliqueList result;
        CliqueList cliques;
        // A new CliqueList is built from the native list on every call.
        cliques = new CliqueList(hhh9526.hhh11629.hhh10261(GetHandle()));
        result = cliques;
        return result;
      }

      /** Retrieve the conflict from the last evidence propagation.
       * @returns the conflict.
       * @exception ExceptionIxsazo If {@link #EvidenceIsPropagated} = false, or if the model does not contain any constraints, or if
       * conflict is disabled using {@link NetworkModel#SetConflict}.
       **/
      public unsafe System.Double GetConflict()
      {
        System.Double result;
        double conflict = hhh9526.hhh11629.hhh9059(GetHandle());
        // A valid conflict is not negative here. A negative return is taken as the documented
        // failures: nothing propagated, no constraints, or conflict disabled.
        ExceptionIxsazo.ThrowIfUnderZero(conflict);
        result = conflict;
        return result;
      }

      /** Retrieve the clique that has been selected as root in this junction tree.
       * @returns the clique selected as the root.
       **/
      public unsafe Clique GetRoot()
      {
        Clique result;
        // The native root pointer is wrapped through Clique.hhh7856.
        result = Clique.hhh7856(hhh9526.hhh11629.hhh16544(GetHandle()));
        return result;
      }

      /** Check whether the likelihoods are in equilibrium.
       * @returns <TT>true</TT> if the likelihoods are in equilibrium, otherwise it returns <TT>false</TT>.
       * @exception ExceptionIxsazo For internal errors.
       **/
      public unsafe bool LikelihoodIsPropagated()
      {
        bool result;
        result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh13529(GetHandle()));
        return result;
      }

      /** Propagate the evidence in the underlying network model through the junction tree. 
       * @param equilibrium is the type of equilibrium to achieve during propagation.
       * @param evidenceMode is the evidence mode desired.
       * <TABLE WIDTH="75%">
       *   <TR>
       *     <TD ALIGN="LEFT" VALIGN="MIDDLE">VALUE</TD>
       *     <TD ALIGN="LEFT" VALIGN="MIDDLE">MEANING</TD>
       *   </TR>
       *   <TR>
       *     <TD WIDTH="21%">H_EQUILIBRIUM_SUM</TD>
       *     <TD WIDTH="79%">Achieve a sum-equilibrium state of the potentials.</TD>
       *   </TR>
       *   <TR>
       *     <TD WIDTH="21%">H_EQUILIBRIUM_MAX</TD>
       *     <TD WIDTH="79%">Achieve a max-equilibrium state of the potentials.</TD>
       *   </TR>
       * </TABLE>
       * and
       * <TABLE WIDTH="75%">
       *   <TR>
       *     <TD ALIGN="LEFT" VALIGN="MIDDLE">VALUE</TD>
       *     <TD ALIGN="LEFT" VALIGN="MIDDLE">MEANING</TD>
       *   </TR>
       *   <TR>
       *     <TD WIDTH="21%">H_EVIDENCE_MODE_NORMAL</TD>
       *     <TD WIDTH="79%">Retract before propagation.</TD>
       *   </TR>
       *   <TR>
       *     <TD WIDTH="21%">H_EVIDENCE_MODE_FAST_RETRACT</TD>
       *     <TD WIDTH="79%">Retract without time consuming recollection, enter all evidence, and propagate.
       *                     This mode leaves the potentials in <TT>H_EVIDENCE_MODE_FAST_RETRACT</TT> mode.</TD>
       *   </TR>
       * </TABLE>
       * @exception ExceptionIxsazo If there are node observations that have not been propagated, or if there are virtual evidence potentials that have
       * not been propagated, or if the model does not contain any constraints (but conflict detection is enabled), or if a constraint
       * introduces a cycle in the junction tree, or if the constraints are "inconsistent", that is, some constraints have been 
       * violated by the node observations, or if the compilation occurred under an 
       * elimination order that was not compatible with the evidence propagation.
       **/
      public unsafe void Propagate(Domain.Equilibrium equilibrium, Domain.EvidenceMode evidenceMode)
      {
        // Both enums go through Domain.toC, and the native status code is checked so each
        // documented failure throws.
        ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12545(GetHandle(), Domain.toC(equilibrium), Domain.toC(evidenceMode)));
      }

      /** Checks whether tables have been modified by instantiation or retraction operations.
       * @returns <TT>true</TT> if tables have been modified, otherwise it returns <TT>false</TT>.
       * @exception ExceptionIxsazo For internal errors.
       * @see #Propagate
       **/
      public unsafe bool TablesToPropagate()
      {
        bool result;
        result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh8094(GetHandle()));
        return result;
      }

      /** Returns the total size of all conditional Gaussian potentials in the junction tree. The total size is the total number of table
        * entries needed in the potentials.
        * <P><B>Note:</B> {@link NetworkModel#Compile} must be called before this method.</P>
        * @exception ExceptionIxsazo If {@link NetworkModel#Compile} has not been called.
        * @see #GetTotalSize
        **/
    public unsafe System.Int32 GetTotalCGSize()
    {
      System.Int32 result;
      // The native size is unsigned. The error state is checked before hhh13784.prune narrows it
      // to Int32, so a call made before compiling throws instead of returning a size. A size above
      // 2147483647 has no Int32 form.
      System.UInt32 size = hhh9526.hhh11629.hhh15911(GetHandle());
      ExceptionIxsazo.ThrowException();
      result = hhh13784.prune(size);
      return result;
    }

      /** Returns the total size of all potentials in the junction tree. The total size is the total number of table
        * entries needed in the potentials.
        * <P><B>Note:</B> {@link NetworkModel#Compile} must be called before this method.</P>
        * @exception ExceptionIxsazo If {@link NetworkModel#Compile} has not been called.
        * @see #GetTotalCGSize
        **/
    public unsafe System.Int32 GetTotalSize()
    {
      System.Int32 result;
      // Same order as GetTotalCGSize: read the unsigned size, check the error state, then narrow
      // to Int32.
      System.UInt32 size = hhh9526.hhh11629.hhh11968(GetHandle());
      ExceptionIxsazo.ThrowException();
      result = hhh13784.prune(size);
      return result;
    }
  }
}
