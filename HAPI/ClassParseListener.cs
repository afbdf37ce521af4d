namespace HAPI
{
	/// <summary>
	/// A message class to be thrown when an error is found while
	/// parsing a domain from a KB, NET or XML files.
	/// </summary>
	public interface ClassParseListener : ParseListener
	{
		/// <summary>
		/// The method to be executed then parsing a class description during parsing of a domain KB, NET or XML file.
		/// <para>
		/// This callback puts the internal representation of the class corresponding to the given class description to
		/// the collection of classes containing the supplied class name.
		/// </para>
		/// </summary>
		/// <param name="className"> The class name.  This is the name of the class to which the class description applies.</param>
		/// <param name="cc"> The collection. </param>
		/// <returns>void</returns>
		void InsertClass(string className, ClassCollection cc);
	}
}
