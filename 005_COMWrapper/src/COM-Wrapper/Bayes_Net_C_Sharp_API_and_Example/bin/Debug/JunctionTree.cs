/*
 * Wraps a native junction-tree pointer for query and propagation calls. hhh8016 ties the wrapper
 * to that pointer, and every native call obtains it through hhh5947(), which throws
 * ExceptionObjectNotAlive once hhh14935() reports false. hhh7856 maps a raw pointer to a wrapper,
 * either building a new JunctionTree or returning an object found through hhh10935.hhh13318.
 * Boolean queries pass their native result through ExceptionIxsazo.CheckBoolean, and size queries
 * call ExceptionIxsazo.ThrowException after reading the value.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("93052bd0-f900-a26c-13b9-60036a39927d"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class JunctionTree {
    /// <summary>
    /// Pairs this wrapper with its native pointer: hhh14935() on it decides IsAlive, and hhh16133()
    /// yields the raw pointer.
    /// </summary>
    internal hhh10935.hhh13856 hhh8016;
    internal unsafe void* hhh5947() {
      void* result;
      if(!this.hhh8016.hhh14935()){
        throw new ExceptionObjectNotAlive();
      }
      result = this.hhh8016.hhh16133();
      return result;
    }
    public bool IsAlive() {
      bool result = this.hhh8016.hhh14935();
      return result;
    }
    /// <summary>
    /// hhh8016 must be assigned before the last call, because that call reads the pointer back
    /// through hhh5947(). It passes the pointer together with the value hhh10935.hhh13318.hhh11774
    /// derives from hhh8016 to hhh9526.hhh11629.hhh11649.
    /// </summary>
    internal unsafe JunctionTree(void* handle) {
      ExceptionIxsazo.ThrowIfNull(handle);
      this.hhh8016 = new hhh10935.hhh13856(this, handle);
      hhh9526.hhh11629.hhh11649(this.hhh5947(),hhh10935.hhh13318.hhh11774(this.hhh8016));
    }
    /// <summary>
    /// A zero pointer goes to ExceptionIxsazo.ThrowException, and null is returned if that call
    /// returns. Otherwise hhh9526.hhh11629.hhh15988 is asked about the pointer. A result of -1
    /// builds a new JunctionTree, whose constructor makes the hhh11649 call. Any other value is
    /// looked up through hhh10935.hhh13318.hhh13626, and the object from hhh17402() is cast to
    /// JunctionTree.
    /// </summary>
    internal static unsafe JunctionTree hhh7856(void* handle) {
      JunctionTree result;
      if((long)(handle)==0){
        ExceptionIxsazo.ThrowException();
        return null;
      }
      result = null;
      int tmp = hhh9526.hhh11629.hhh15988(handle);
      if(tmp==-1){
        result = new JunctionTree(handle);
      }else{
        result = (JunctionTree)hhh10935.hhh13318.hhh13626(tmp).hhh17402();
      }
      return result;
    }
    public unsafe bool CgEvidenceIsPropagated() {
      bool result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh10275(this.hhh5947()));
      return result;
    }
    public unsafe bool EquilibriumIs(Domain.Equilibrium equilibrium) {
      bool result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh12013(this.hhh5947(), Domain.toC(equilibrium)));
      return result;
    }
    public unsafe bool EvidenceIsPropagated() {
      bool result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh16016(this.hhh5947()));
      return result;
    }
    public unsafe bool EvidenceModeIs(Domain.EvidenceMode mode) {
      bool result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh6376(this.hhh5947(), Domain.toC(mode)));
      return result;
    }
    public unsafe bool EvidenceToPropagate() {
      bool result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh7585(this.hhh5947()));
      return result;
    }
    public unsafe CliqueList GetCliques() {
      CliqueList result = new CliqueList(hhh9526.hhh11629.hhh10261(this.hhh5947()));
      return result;
    }
    /// <summary>
    /// A negative conflict value from the native call goes to ExceptionIxsazo.ThrowIfUnderZero
    /// before being returned.
    /// </summary>
    public unsafe double GetConflict() {
      double tmp = hhh9526.hhh11629.hhh9059(this.hhh5947());
      ExceptionIxsazo.ThrowIfUnderZero(tmp);
      double result = tmp;
      return result;
    }
    public unsafe Clique GetRoot() {
      Clique result = Clique.hhh7856(hhh9526.hhh11629.hhh16544(this.hhh5947()));
      return result;
    }
    public unsafe bool LikelihoodIsPropagated() {
      bool result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh13529(this.hhh5947()));
      return result;
    }
    public unsafe void Propagate(Domain.Equilibrium equilibrium, Domain.EvidenceMode evidenceMode) {
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12545(this.hhh5947(), Domain.toC(equilibrium), Domain.toC(evidenceMode)));
    }
    public unsafe bool TablesToPropagate() {
      bool result = ExceptionIxsazo.CheckBoolean(hhh9526.hhh11629.hhh8094(this.hhh5947()));
      return result;
    }
    /// <summary>
    /// Reads the size as an unsigned value and calls ExceptionIxsazo.ThrowException with no
    /// argument once the native call is done. It then converts the size to the int return type
    /// through hhh13784.prune.
    /// </summary>
    public unsafe int GetTotalCGSize() {
      int result;
      uint size = hhh9526.hhh11629.hhh15911(this.hhh5947());
      ExceptionIxsazo.ThrowException();
      result = hhh13784.prune(size);
      return result;
    }
    public unsafe int GetTotalSize() {
      int result;
      uint size = hhh9526.hhh11629.hhh11968(this.hhh5947());
      ExceptionIxsazo.ThrowException();
      result = hhh13784.prune(size);
      return result;
    }
  }
}
