/*
 * Table wraps a native table reached through NativeHandle. Every method gets the raw pointer from
 * GetNativePointer, which throws ExceptionObjectNotAlive when the handle's hhh14935 check returns
 * false; IsAlive exposes that same check so callers can test first. FromNative asks native code
 * (hhh11633) for a position for a pointer. When the answer is -1 it builds a new Table, whose
 * constructor passes the pointer and a value from hhh13318.hhh11774 to hhh9099. Otherwise it
 * returns the object that hhh13318 holds at that position, cast to Table. Data items are floats,
 * read and written directly through the pointer from hhh7223 after an index check against
 * GetSizeNative.
 */
using System;

namespace HAPI {

public class Table {

    /// <summary>
    /// Created in the constructor from this object and the native pointer, and every later native
    /// call takes its pointer from it.
    /// </summary>
    internal NativeInterop.hhh13856 NativeHandle;

	internal unsafe void* GetNativePointer() {
      void* temp;
      bool valid = NativeHandle.hhh14935();
      if(!valid) {
        throw new ExceptionObjectNotAlive();
      }
      temp = NativeHandle.hhh16133();
      return temp;
    }

    public bool IsAlive() {
      bool ret = NativeHandle.hhh14935();
      return ret;
    }

    private unsafe Table(void* ptr) {
      NativeHandle = new NativeInterop.hhh13856(this, ptr);

      hhh9526.hhh11629.hhh9099(GetNativePointer(),
                               NativeInterop.hhh13318.hhh11774(NativeHandle));
    }

    internal static unsafe Table FromNative(void* ptr) {
      ExceptionIxsazo.ThrowIfNull(ptr);

      Table result = null;

      global::System.Int32 listenerPos =
                             hhh9526.hhh11629.hhh11633(ptr);
      // -1 means native code gave no position for this pointer, so a new wrapper is built; any
      // other value reuses the object stored at that position.
      if(listenerPos == -1) {
        result = new Table(ptr);
      } else {
        result = (HAPI.Table)NativeInterop.hhh13318.hhh13626(listenerPos).hhh17402();
      }
      return result;
    }

    public unsafe void Delete() {
      ExceptionIxsazo.ThrowException(
        hhh9526.hhh11629.hhh14312(GetNativePointer()));
    }

    public unsafe double GetCovariance(uint i, ContinuousChanceNode node1, ContinuousChanceNode node2) {
      ExceptionIxsazo.ThrowArgumentIsNull(node1 == null || node2 == null);
      double ret;
      double temp = hhh9526.hhh11629.hhh6834(GetNativePointer(), UintHelper.prune(i),
                                 node1.hhh5947(), node2.hhh5947());
      
      // The native value waits in temp and is returned only after this call, so an exception
      // raised here replaces the result; GetMean, GetVariance, GetCGSize and
      // ComputeProbabilityOfInterval keep the same order.
      ExceptionIxsazo.ThrowException();
      ret = temp;
      return ret;
    }

    public uint GetSize() {
      // UintHelper.prune returns its argument unchanged, so GetSize equals GetSizeNative.
      uint ret = UintHelper.prune(GetSizeNative());
      return ret;
    }

    private unsafe uint GetSizeNative() {
      uint tmp = hhh9526.hhh11629.hhh14595(GetNativePointer());
      ExceptionIxsazo.ThrowIfUnderZero(tmp);
      uint ret = tmp;
      return ret;
    }

    public unsafe float GetDataItem(uint index) {
      uint i;
      float ret;
      uint table_size = GetSizeNative();
      i = UintHelper.prune(index);
      // With a size of 6, index 6 throws ExceptionUsage and index 5 reads the sixth float; the
      // check runs before the pointer is fetched.
      if (i >= table_size)
        throw new ExceptionUsage(hhh11957.hhh7791);
      float *temp = hhh9526.hhh11629.hhh7223(GetNativePointer());
      ExceptionIxsazo.ThrowException();
      ret = *(temp + i);
      return ret;
    }

    public unsafe double GetMean(uint i, ContinuousChanceNode node) {
      ExceptionIxsazo.ThrowArgumentIsNull(node);
      double ret;
      double temp = hhh9526.hhh11629.hhh16695(GetNativePointer(), UintHelper.prune(i), node.hhh5947());
      ExceptionIxsazo.ThrowException();
      ret = temp;
      return ret;
    }

    public unsafe NodeList GetNodes() {
      NodeList ret = new NodeList(hhh9526.hhh11629.hhh12356(GetNativePointer()));
      return ret;
    }

    public unsafe double GetVariance(uint i, ContinuousChanceNode node) {
      ExceptionIxsazo.ThrowArgumentIsNull(node);
      double ret;
      double temp = hhh9526.hhh11629.hhh13144(GetNativePointer(), UintHelper.prune(i), node.hhh5947());
      ExceptionIxsazo.ThrowException();
      ret = temp;
      return ret;
    }

    public unsafe void ReorderNodes(NodeList nodes) {
      ExceptionIxsazo.ThrowArgumentIsNull(nodes);
      ExceptionIxsazo.ThrowException(
        hhh9526.hhh11629.hhh16073(GetNativePointer(), nodes.hhh12847()));
    }

    public unsafe void SetDataItem(uint index, float value) {
      uint i;
      uint table_size = GetSizeNative();
      i = UintHelper.prune(index);
      if (i >= table_size)
        throw new ExceptionUsage(hhh11957.hhh7791);
      float *temp = hhh9526.hhh11629.hhh7223(GetNativePointer());
      ExceptionIxsazo.ThrowException();
      *(temp + i) = value;
      // The write goes straight into native memory, and hhh16842 is called on the table pointer
      // afterward, as in SetAllDataItems.
      hhh9526.hhh11629.hhh16842(GetNativePointer());
    }

    public unsafe void SetAllDataItems(float value) {
      uint i;
      uint table_size = GetSizeNative();
      float *temp = hhh9526.hhh11629.hhh7223(GetNativePointer());
      ExceptionIxsazo.ThrowException();
      // For a size of 0 the loop writes nothing, but hhh16842 below still runs.
      for (i = 0; i < table_size; ++i)
      {
        *(temp + i) = value;
      }
      hhh9526.hhh11629.hhh16842(GetNativePointer());
    }

    public unsafe uint GetCGSize() {
      uint ret;
      uint temp = hhh9526.hhh11629.hhh10148(GetNativePointer());
      ExceptionIxsazo.ThrowException();
      ret = UintHelper.prune(temp);
      return ret;
    }

    public unsafe double ComputeProbabilityOfInterval(double x, double y) {
      double ret;
      double temp = hhh9526.hhh11629.hhh6254(GetNativePointer(), x, y);
      ExceptionIxsazo.ThrowException();
      ret = temp;
      return ret;
    }

}

}
