/*
 * Default parse listener: parse errors go to standard error with their line number, and
 * InsertClass parses the file named after the class into the given collection.
 */
using HAPI;
using System;

namespace HAPI {
    public class DefaultClassParseListener : ClassParseListener, ParseListener
    {
      public void ParseError (uint line, string msg)
      {
        System.Console.Error.WriteLine("Parse error in line " + line
            + ": " + msg);
      }
      public void InsertClass (string className, ClassCollection cc)
      {
        try {
          // Appends ".net" to the class name, for example "Door" becomes "Door.net", and passes
          // this listener so nested errors are reported the same way; failures are printed, not
          // rethrown.
          cc.ParseClasses(className + ".net", this);
        } catch(ExceptionIxsazo e) {
          System.Console.Error.WriteLine("Parsing failed: " + e.Message);
        }    
      }
    } // End class DefaultClassParseListener
} // End namespace HAPI
