/*
 * Abstract base for network models such as Class. It keeps the handle in hhh8016 and implements
 * the shared node, attribute, log file, user data and save operations, leaving Delete to each
 * subclass. Members that call native code read the pointer through hhh5947 first, so a model that
 * is no longer alive throws ExceptionObjectNotAlive. The log file path is tracked in logFile, set
 * by OpenLogFile and cleared by CloseLogFile.
 */
namespace HAPI {
using System;

public abstract class NetworkModel {
  internal hhh10935.hhh13856 hhh8016;

  public enum Constraint {
    H_CONSTRAINT_NONE = 100,
    H_CONSTRAINT_EDGE_REQUIRED = 101,
    H_CONSTRAINT_FORWARD_EDGE_REQUIRED = 102,
    H_CONSTRAINT_BACKWARD_EDGE_REQUIRED = 103,
    H_CONSTRAINT_EDGE_FORBIDDEN = 104,
    H_CONSTRAINT_FORWARD_EDGE_FORBIDDEN = 105,
    H_CONSTRAINT_BACKWARD_EDGE_FORBIDDEN = 106
  }

  public abstract void Delete();

  internal unsafe void* hhh5947() {
    if (!hhh8016.hhh14935())
      throw new ExceptionObjectNotAlive();
    return hhh8016.hhh16133();
  }

  public bool IsAlive() {
    return hhh8016.hhh14935();
  }


  public unsafe NodeList GetNodes() {
    NodeList nodes = new NodeList();
    // Walks from the first node, taken from the model pointer, to each next one, taken from the
    // previous node's pointer, until it gets null. With nodes A and B it adds A, then B, then
    // stops. The parameterless ThrowException runs once, after the loop.
    void* ptr = hhh9526.hhh11629.hhh14848(hhh5947());
    while (ptr != null) {
      nodes.Add(Node.hhh7856(ptr));
      ptr = hhh9526.hhh11629.hhh15897(ptr);
    }
    ExceptionIxsazo.ThrowException();
    return nodes;
  }

  public unsafe void CloseLogFile() {
    hhh9526.hhh11629.hhh11875(hhh5947());
    logFile = null;
  }

  public unsafe void GenerateTables() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12163(hhh5947()));
  }

  public unsafe System.Collections.Generic.List<Attribute> GetAttributes() {
    void* attributesPtr = hhh9526.hhh11629.hhh9840(hhh5947());
    System.Collections.Generic.List<Attribute> result = Attribute.hhh8269(attributesPtr);
    return result;
  }

  public unsafe string GetAttribute(string key) {
    ExceptionIxsazo.ThrowArgumentIsNull(key);
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh15532(hhh5947(), key));
  }

  public unsafe string GetFileName() {
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh9038(hhh5947()));
  }

  public void OpenLogFile(string filename) {
    OpenLogFile(filename, false);
  }

  public void OpenLogFile(string filename, bool append) {
    ExceptionIxsazo.ThrowArgumentIsNull(filename);
    // logFile is set only after SetLogFile returns, so an exception there keeps the previous path.
    SetLogFile(filename, append);
    logFile = new System.IO.FileInfo(filename);
  }

  private unsafe void SetLogFile(string filename, bool append) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh11552(hhh5947(), filename, append ? 1 : 0));
  }

  public unsafe string GetLogFile() {
    // Called only for its liveness check. The path itself comes from logFile, which is null before
    // any OpenLogFile and after CloseLogFile.
    hhh5947();
    return logFile == null? null : logFile.ToString();
  }


  public unsafe Node GetNodeByName(string nodename) {
    ExceptionIxsazo.ThrowArgumentIsNull(nodename);
    return Node.hhh7856(hhh9526.hhh11629.hhh15019(hhh5947(), nodename));
  }

  public unsafe void SetNodeSize(System.Drawing.Size nodesize) {
    ExceptionIxsazo.ThrowArgumentIsNull(nodesize);
    // In an unchecked context a negative size wraps, e.g. a Width of -1 becomes 4294967295.
    uint width = (uint)nodesize.Width;
    uint height = (uint)nodesize.Height;
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh17068(hhh5947(), width, height));
  }

  public object GetUserData() {
    return hhh8016.hhh13743();
  }

  public void SetUserData(object data) {
    hhh8016.hhh17128(data);
  }

  internal System.IO.FileInfo logFile = null;

  public unsafe void SetAttribute(string key, string value) {
    ExceptionIxsazo.ThrowArgumentIsNull(key == null);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10520(hhh5947(), key, value));
  }

  public unsafe void SetAttributes(System.Collections.Generic.List<Attribute> attributes) {
    ExceptionIxsazo.ThrowArgumentIsNull(attributes);
    // The liveness check and the null checks on all elements run before any attribute is written;
    // only then does the second loop set each key and value.
    hhh5947();
    foreach (Attribute a in attributes)
      ExceptionIxsazo.ThrowArgumentIsNull(a == null);
    foreach (Attribute a in attributes)
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10520(hhh5947(), a.GetKey(), a.GetValue()));
  }

  public unsafe void SaveAsNet(string fileName) {
    ExceptionIxsazo.ThrowArgumentIsNull(fileName);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh9845(hhh5947(), fileName));
  }

  public unsafe string ToNetString() {
    return ExceptionIxsazo.CheckStringAndFree(hhh9526.hhh11629.hhh12524(hhh5947()));
  }

  public unsafe NodeList ParseNodes(string fileName, ParseListener parseListener) {
    ExceptionIxsazo.ThrowArgumentIsNull(fileName);
    ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
    hhh10935.hhh6383 errorCallback = null;
    if (parseListener!=null)
      errorCallback = hhh7693.GetParseErrorCallback(parseListener);
    NodeList result = new NodeList(hhh9526.hhh11629.hhh15887(hhh5947(), fileName, errorCallback));
    return result;
  }
}
}
