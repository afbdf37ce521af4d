/*
 * Wraps one class of a ClassCollection as a NetworkModel. Each constructor stores its pointer in a
 * new handle in hhh8016 and passes that handle's hhh13318.hhh11774 value to hhh11657. hhh7856
 * turns a pointer back into a Class, reusing the stored object when hhh7040 returns an index other
 * than -1.
 */
namespace HAPI {
using System;

public class Class : NetworkModel {
  public unsafe Class(ClassCollection cc) {
    ExceptionIxsazo.ThrowArgumentIsNull(cc);
    void* cPtr = hhh9526.hhh11629.hhh16107(cc.hhh5947());
    ExceptionIxsazo.ThrowIfNull(cPtr);
    hhh8016 = new hhh10935.hhh13856(this, cPtr);
    hhh9526.hhh11629.hhh11657(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
  }

  public Class(ClassCollection cc, string name) : this(cc) {
    // Only ExceptionIxsazo is caught: Delete is called on the object this(cc) just created, then
    // the exception is rethrown.
    try {
      SetName(name);
    } catch (ExceptionIxsazo e) {
      Delete();
      throw e;
    }
  }

  internal unsafe Class(void* p) {
    hhh8016 = new hhh10935.hhh13856(this, p);
    hhh9526.hhh11629.hhh11657(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
  }

  public override unsafe void Delete() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh7934(hhh5947()));
  }

  internal static unsafe Class hhh7856(void* p) {
    if (p==null) {
      ExceptionIxsazo.ThrowException();
      return null;
    }
    // A -1 result builds a new Class, which registers itself in its constructor; any other index
    // is looked up and cast to Class.
    int i = hhh9526.hhh11629.hhh7040(p);
    if (i!=-1)
      return (Class)hhh10935.hhh13318.hhh13626(i).hhh17402();
    else
      return new Class(p);
  }

  public Domain CreateDomain() {
    Domain result = new Domain(this);
    return result;
  }

  public Domain CreateDBNDomain(uint numberOfSlices) {
    Domain result = new Domain(this, hhh13784.prune(numberOfSlices));
    return result;
  }

  public unsafe ClassCollection GetClassCollection() {
    void* cPtr = hhh9526.hhh11629.hhh9229(hhh5947());
    ExceptionIxsazo.ThrowIfNull(cPtr);
    ClassCollection classCollection = (ClassCollection)hhh10935.hhh13318.hhh13626(hhh9526.hhh11629.hhh6432(cPtr)).hhh17402();
    return classCollection;
  }

  public unsafe NodeList GetInputs() {
    NodeList nodes = new NodeList(hhh9526.hhh11629.hhh13813(hhh5947()));
    return nodes;
  }

  public unsafe NodeList GetInstances() {
    NodeList nodes = new NodeList(hhh9526.hhh11629.hhh9538(hhh5947()));
    return nodes;
  }

  public unsafe NodeList GetOutputs() {
    NodeList nodes = new NodeList(hhh9526.hhh11629.hhh7712(hhh5947()));
    return nodes;
  }

  public unsafe string GetName() {
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh17631(hhh5947()));
  }

  public unsafe void SetName(string name) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh6012(hhh5947(), name));
  }

  /// <summary>
  /// True when any node here is an InstanceNode whose instance class is in classes.
  /// ClassList.Contains compares names, so a different Class object with the same name also
  /// matches. An empty list gives false.
  /// </summary>
  internal bool hhh10000(ClassList classes) {
    ExceptionIxsazo.ThrowArgumentIsNull(classes);
    foreach (Node n in GetNodes())
      if (n is InstanceNode &&
          classes.Contains(((InstanceNode)n).GetInstanceClass())) {
        return true;
      }
    return false;
  }
}
}
