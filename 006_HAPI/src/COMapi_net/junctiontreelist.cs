namespace HAPI
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using IJunctionTreeList = HVBA.IJunctionTreeList;

/**
 * A list of <TT>JunctionTree</TT>s.
 * <P><B>Class hierarchy:</B><br>
 *   <TT>ArrayList</TT> &rarr; JunctionTreeList </P>
 **/
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.Guid("b1910698-c9b9-fff0-394e-faf5e81a3dcc")]
  [System.Runtime.InteropServices.ComDefaultInterface(typeof(IJunctionTreeList))]
  public class JunctionTreeList : List<JunctionTree>, IJunctionTreeList
  { 
      /** Class constructor.
        **/
      public JunctionTreeList() : base()
    {
    }

      /** Internal. C binding constructor. Used for translating handles into junction trees.
        * @param first is the first junction tree of the list.
        * @exception ExceptionIxsazo For internal errors.
        **/
      internal unsafe JunctionTreeList(void* first)
    {
      void* tree;

      // A null first pointer throws instead of producing an empty list.
      ExceptionIxsazo.ThrowIfNull(first);
      tree = first;
      while (tree != null)
      {
        // Downcast reuses a registered wrapper, so lists built from the same chain can hold the
        // same JunctionTree objects.
        Add(JunctionTree.Downcast(tree));
        // Advances along the native chain. The loop ends only when hhh11503 returns null.
        tree = (void*) hhh9526.hhh11629.hhh11503(tree);
      }
    }

      /** Internal. Returns the handles of the junction trees in the list.
        **/
      internal unsafe List<hhh10935.hhh13856> GetHandles()
        {
          List<hhh10935.hhh13856> handles;
          System.Collections.IEnumerator enumerator;
          IDisposable disposable;

          handles = new List<hhh10935.hhh13856>();
          // Uses the hiding non-generic GetEnumerator. Changing the list during the loop makes
          // MoveNext throw InvalidOperationException.
          enumerator = GetEnumerator();
          try 
          {
            while (enumerator.MoveNext())
            {
              JunctionTree it;

              it = (JunctionTree) enumerator.Current;
              // Collects the handle objects, not raw pointers. A handle is added whether or not
              // its tree is still alive.
              handles.Add(it.handle);
            }
          }
          finally
          {
            // List<T>.Enumerator implements IDisposable, so the enumerator is disposed even if the
            // loop throws.
            disposable = enumerator as IDisposable;
            if (disposable != null)
            {
              disposable.Dispose();
            }
          }
          return handles;
        }

      /// <summary>
      /// Hides List&lt;T&gt;.GetEnumerator with a boxed non-generic IEnumerator. foreach over a
      /// JunctionTreeList variable yields object.
      /// </summary>
      public new System.Collections.IEnumerator GetEnumerator()
      {
        IEnumerator result = (IEnumerator) base.GetEnumerator();
        return result;
      }

    /* Description copied from interface: HVBA.IJunctionTreeList
     *
     */
    JunctionTree IJunctionTreeList.this[int index]
    {
      get
        {
          // An index outside [0, Count-1] throws ArgumentOutOfRangeException from List<T>.
          JunctionTree result = (JunctionTree) this[index];
          return result;
        }

      set
      {
        this[index] = value;
      }
    }

    /* Description copied from interface: HVBA.IJunctionTreeList
     *
     */
    int IJunctionTreeList.IndexOf(JunctionTree item, int index)
    {
      // Returns -1 when the tree is absent. An index greater than Count throws.
      int result = IndexOf(item, index);
      return result;
    }

    /* Description copied from interface: HVBA.IJunctionTreeList
     *
     */
    int IJunctionTreeList.IndexOf(JunctionTree item, int index, int count)
    {
      // Throws if index plus count runs past Count.
      int result = IndexOf(item, index, count);
      return result;
    }

    /* Description copied from interface: HVBA.IJunctionTreeList
     *
     */
    void IJunctionTreeList.Reverse()
    {
      Reverse();
    }
  }
}
