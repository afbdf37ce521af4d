namespace HAPI {
	using System;

	/// <summary>
	/// An auxiliary listener class implementing the ClassParseListener interface.
	/// </summary>
	public class DefaultClassParseListener : ClassParseListener {
		/// <summary>
		/// An error handling function that receives the error messages
		/// emitted by the ClassCollection.ParseClasses method.
		/// The messages are printed to stderr.
		/// </summary>
		/// <param name="line">The line number.</param>
		/// <param name="msg">The error message.</param>
		public void ParseError(uint line, String msg) {
			// A null message prints as empty text, because string concatenation treats null as
			// empty. The line number is a uint and prints in decimal.
			System.Console.Error.WriteLine("Parse error in line " + line.ToString() + ": " + msg);
		}

		/// <summary>
		/// A class insertion function called during inter-class reference resolution in the
		/// ClassCollection.ParseClasses method. It tries to open
		/// the <i>class name</i><code>.net</code> file and calls the ClassCollection.ParseClasses
		/// method with the ClassParseListener argument set to itself.
		/// </summary>
		/// <param name="className">Name of the class.</param>
		/// <param name="cc">The class collection into which the class is inserted.</param>
		public void InsertClass(String className, ClassCollection cc) {
			try {
				// The file name is the class name plus ".net", with no directory added. Passing
				// this listener means any class referenced from that file comes back through this
				// same method, so references are followed from file to file.
				cc.ParseClasses(className + ".net", this);
			} catch (ExceptionIxsazo ex) {
				// Only ExceptionIxsazo is caught here; any other exception type propagates. After
				// the message is printed, InsertClass returns normally, so the caller gets no
				// signal that the insert failed.
				System.Console.Error.WriteLine("Parsing failed: " + ex.Message);
			}
		} /* InsertClass() */

	} /* class DefaultClassParseListener */
}
