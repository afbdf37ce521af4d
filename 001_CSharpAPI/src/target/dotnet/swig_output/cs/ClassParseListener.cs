/*
 * Adapts native insert-class callbacks to a ClassParseListener, converting the collection pointer
 * into a ClassCollection with Convert before forwarding the class name.
 */
namespace HAPI {
using System;

internal class ClassParseListenerAdapter {
  private ClassParseListener listener;

  public ClassParseListenerAdapter(ClassParseListener parseListener) {
    listener = parseListener;
  }

  public unsafe void InsertClass(string className, void* collectionPtr) {
    ExceptionIxsazo.ThrowIfNull(collectionPtr);
    ClassCollection cc = ClassCollection.Convert(collectionPtr);
    listener.InsertClass(className, cc);
  }
}
}
