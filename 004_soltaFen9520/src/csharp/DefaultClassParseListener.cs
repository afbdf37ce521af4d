/*
 * Prints parse errors to standard error and resolves a class by parsing a file named after it; for
 * example, className Foo reads Foo.net. Parse failures are printed, not rethrown.
 */
using System;
using System.Runtime.InteropServices;


namespace HAPI
{
[ClassInterface (ClassInterfaceType. AutoDual)]
[Guid ("23ebf396-016d-f30c-c13c-7db29e1d86da")]
public class DefaultClassParseListener : ClassParseListener, ParseListener
{
  public void
  ParseError (
    int line,
    String msg)
  {
    System.Console.Error.WriteLine ("Parse error in line " + line + ": " + msg);
  }
  
  public void
  InsertClass (
    String className,
    ClassCollection cc)
  {
    try
    {
      cc.ParseClasses (className + ".net", this);
    }
    catch (ExceptionIxsazo e)
    {
      System.Console.Error.WriteLine ("Parsing failed: " + e.Message);
    }
  }
}

} // namespace
