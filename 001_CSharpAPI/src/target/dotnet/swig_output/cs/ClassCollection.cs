/*
 * Holds a set of classes, created empty, loaded from a file with an optional password, or wrapped
 * from a pointer by Convert. It can be turned into a net string or saved to a file. Each
 * constructor registers its handle through hhh15950, and Convert reuses the stored object when
 * hhh6432 returns an index other than -1. Every member call reads the pointer through hhh5947,
 * which throws ExceptionObjectNotAlive once IsAlive is false.
 */
namespace HAPI {
using System;

public class ClassCollection {
  internal hhh10935.hhh13856 hhh8016;

  internal unsafe void* hhh5947() {
    if (!hhh8016.hhh14935())
      throw new ExceptionObjectNotAlive();
    return hhh8016.hhh16133();
  }

  public bool IsAlive() {
    return hhh8016.hhh14935();
  }

  public unsafe ClassCollection() {
    void* cPtr = hhh9526.hhh11629.hhh5944();
    ExceptionIxsazo.ThrowIfNull(cPtr);
    hhh8016 = new hhh10935.hhh13856(this, cPtr);
    hhh9526.hhh11629.hhh15950(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
  }

  public unsafe ClassCollection(string hkbFileName, string password) {
    ExceptionIxsazo.ThrowArgumentIsNull(hkbFileName == null);
    void* cPtr = hhh9526.hhh11629.hhh10317(hkbFileName, password);
    ExceptionIxsazo.ThrowIfNull(cPtr);
    hhh8016 = new hhh10935.hhh13856(this, cPtr);
    hhh9526.hhh11629.hhh15950(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
  }

  /// <summary>
  /// Passes a null password on to the two-argument constructor.
  /// </summary>
  public ClassCollection(string hkbFileName) : this(hkbFileName, null) {
  }

  internal unsafe ClassCollection(void* p) {
    hhh8016 = new hhh10935.hhh13856(this, p);
    hhh9526.hhh11629.hhh15950(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
  }

  public unsafe void Delete() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh16065(hhh5947()));
  }

  internal static unsafe ClassCollection Convert(void* p) {
    if (p==null) {
      ExceptionIxsazo.ThrowException();
      return null;
    }
    ClassCollection result = null;
    int i = hhh9526.hhh11629.hhh6432(p);
    if (i!=-1)
      result = (ClassCollection)hhh10935.hhh13318.hhh13626(i).hhh17402();
    else
      result = new ClassCollection(p);
    return result;
  }

  /// <summary>
  /// If the lookup yields a null pointer, Class.hhh7856 reports it through the parameterless
  /// ThrowException.
  /// </summary>
  public unsafe Class GetClassByName(string name) {
    ExceptionIxsazo.ThrowArgumentIsNull(name);
    return Class.hhh7856(hhh9526.hhh11629.hhh12401(hhh5947(), name));
  }

  public unsafe ClassList GetMembers() {
    ClassList classes = new ClassList(hhh9526.hhh11629.hhh10997(hhh5947()));
    return classes;
  }

  public void ParseClasses(string netStringOrFileName) {
    ParseClasses(netStringOrFileName, new DefaultClassParseListener());
  }

  public unsafe void ParseClasses(string netStringOrFileName, ClassParseListener parseListener) {
    ExceptionIxsazo.ThrowArgumentIsNull(netStringOrFileName);
    ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
    // Both delegates come from the same listener. Inserted classes reach it through
    // ClassParseListenerAdapter, which maps the collection pointer back with Convert, and errors
    // reach it through hhh7693.GetParseErrorCallback.
    hhh10935.hhh10155 insertClassCallback = ClassParseListenerInternals.GetParseInsertClassCallback(parseListener);
    hhh10935.hhh6383 errorCallback = hhh7693.GetParseErrorCallback(parseListener);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12819(netStringOrFileName, hhh5947(), insertClassCallback, errorCallback));
  }

  public unsafe string ToNetString() {
    return ExceptionIxsazo.CheckStringAndFree(hhh9526.hhh11629.hhh14800(hhh5947()));
  }

  /// <summary>
  /// Formats the members with ClassList.ToString, e.g. "{ A B }" for classes A and B.
  /// </summary>
  public string ToString() {
    return GetMembers().ToString();
  }

  public unsafe void SaveAsNet(string fileName) {
    ExceptionIxsazo.ThrowArgumentIsNull(fileName);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh7814(hhh5947(), fileName));
  }

  public unsafe void SaveAsKB(string fileName) {
    ExceptionIxsazo.ThrowArgumentIsNull(fileName);
    // The SaveAsKB overloads differ only in the last two arguments: a fixed empty string with
    // false here, and the caller's password with true below.
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15090(hhh5947(), fileName, "", false));
  }

  public unsafe void SaveAsKB(string fileName, string password) {
    ExceptionIxsazo.ThrowArgumentIsNull(fileName==null || password==null);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15090(hhh5947(), fileName, password, true));
  }
}
}
