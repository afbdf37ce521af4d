/*
 * Lists Class wrappers filled from a native array, with lookups and formatting that go by class
 * name.
 */
namespace HAPI {
public class ClassList : System.Collections.Generic.List<Class> {
  public ClassList() {
  }

  internal unsafe ClassList(void* arr) {
    ExceptionIxsazo.ThrowIfNull(arr);
    int i = 0;
    // Reads indices 0, 1, 2 and so on until an entry is null; with two classes, index 2 ends the
    // loop.
    for (void* p = hhh9526.hhh11629.hhh10240(arr, 0); p!=null; p = hhh9526.hhh11629.hhh10240(arr, ++i))
      Add(Class.hhh7856(p));
  }

  public bool Contains(string className) {
    ExceptionIxsazo.ThrowArgumentIsNull(className);
    // Uses ordinal, case-sensitive == on GetName, so a dead entry throws ExceptionObjectNotAlive;
    // Find uses the same match.
    foreach (Class c in this)
      if (c.GetName() == className)
        return true;
    return false;
  }

  public bool Contains(Class cls) {
    ExceptionIxsazo.ThrowArgumentIsNull(cls);
    return Contains(cls.GetName());
  }

  public Class Find(string className) {
    ExceptionIxsazo.ThrowArgumentIsNull(className);
    foreach (Class c in this)
      if (c.GetName() == className)
        return c;
    return null;
  }

  /// <summary>
  /// Null and dead entries print as placeholders instead of failing, e.g. "{ A &lt;dead class&gt;
  /// &lt;null&gt; }".
  /// </summary>
  public override string ToString() {
    string s = "{ ";
    foreach (Class c in this)
      if (c == null)
        s += "<null> ";
      else if(c.IsAlive())
        s += c.GetName() + " ";
      else
        s += "<dead class> ";
    return s + "}";
  }
}
}
