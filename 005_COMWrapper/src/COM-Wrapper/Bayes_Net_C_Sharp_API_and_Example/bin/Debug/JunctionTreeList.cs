/*
 * List of JunctionTree wrappers, also exposed through the HVBA.IJunctionTreeList COM interface,
 * whose members forward to List<JunctionTree>. The internal constructor fills the list by walking
 * a native chain of tree pointers. hhh10248 returns the hhh8016 objects of the current items.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace HAPI {
  [Guid("51d05ff0-abea-b475-fac5-1b94a3e8bbae"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(HVBA.IJunctionTreeList))]
  public class JunctionTreeList : System.Collections.Generic.List<JunctionTree>, HVBA.IJunctionTreeList {
    public JunctionTreeList() {
    }
    /// <summary>
    /// After ExceptionIxsazo.ThrowIfNull checks the first pointer, the loop turns each pointer into
    /// a wrapper through JunctionTree.hhh7856, in chain order. It follows hhh9526.hhh11629.hhh11503
    /// from each pointer to the next until that call returns zero.
    /// </summary>
    internal unsafe JunctionTreeList(void* first) {
      ExceptionIxsazo.ThrowIfNull(first);
      void* current = first;
      while (((long)(current)) != 0) {
        base.Add(JunctionTree.hhh7856(current));
        current = hhh9526.hhh11629.hhh11503(current);
      }
    }
    /// <summary>
    /// Builds a new list with one hhh8016 entry per item, in list order and with duplicates kept;
    /// changing it does not alter this list.
    /// </summary>
    internal System.Collections.Generic.List<hhh10935.hhh13856> hhh10248() {
      System.Collections.Generic.List<hhh10935.hhh13856> result = new List<hhh10935.hhh13856>();
      foreach (JunctionTree item in this) {
        result.Add(item.hhh8016);
      }
      return result;
    }
    public new System.Collections.IEnumerator GetEnumerator() {
      System.Collections.IEnumerator result = base.GetEnumerator();
      return result;
    }
    JunctionTree HVBA.IJunctionTreeList.this[int index] {
      get {
        JunctionTree result = base[index];
        return result;
      }
      set {
        base[index] = value;
      }
    }
    int HVBA.IJunctionTreeList.IndexOf(JunctionTree item, int index) {
      int result = base.IndexOf(item, index);
      return result;
    }
    int HVBA.IJunctionTreeList.IndexOf(JunctionTree item, int index, int count) {
      int result = base.IndexOf(item, index, count);
      return result;
    }
    void HVBA.IJunctionTreeList.Reverse() {
      base.Reverse();
    }
  }
}
