/*
 * A list of Clique wrappers filled from a native array, read by index until the first null entry,
 * as ClassList does.
 */
namespace HAPI {
public class CliqueList : System.Collections.Generic.List<Clique> {
  public CliqueList() {
  }

  internal unsafe CliqueList(void* arr) {
    ExceptionIxsazo.ThrowIfNull(arr);
    int i = 0;
    for(void* p = hhh9526.hhh11629.hhh11952(arr, 0); p!=null; p = hhh9526.hhh11629.hhh11952(arr, ++i))
      Add(Clique.hhh7856(p));
  }

  /// <summary>
  /// Returns the cliques' handles in list order, as a new list on each call.
  /// </summary>
  internal System.Collections.Generic.List<hhh10935.hhh13856> hhh15900() {
    System.Collections.Generic.List<hhh10935.hhh13856> handles = new System.Collections.Generic.List<hhh10935.hhh13856>();
    foreach (Clique c in this)
      handles.Add(c.hhh8016);    
    return handles;
  }
}
}
