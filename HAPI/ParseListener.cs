namespace HAPI
{
	/// <summary>
	/// A message class to be thrown when an error is found while
	/// parsing a class from HKB files.
	/// </summary>
	public interface ParseListener
	{
		// Callback functions.
		void ParseError(uint position, string msg);
	}
}
