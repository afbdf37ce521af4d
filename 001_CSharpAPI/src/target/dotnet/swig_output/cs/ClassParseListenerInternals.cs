/*
 * Builds the insert-class delegate bound to a new adapter, which the delegate keeps reachable
 * together with its listener.
 */
namespace HAPI {
internal class ClassParseListenerInternals {
  public static unsafe hhh10935.hhh10155 GetParseInsertClassCallback(ClassParseListener parseListener) {
    ClassParseListenerAdapter adapter = new ClassParseListenerAdapter(parseListener);
    hhh10935.hhh10155 callback = new hhh10935.hhh10155(adapter.InsertClass);
    return callback;
  }
}
}
