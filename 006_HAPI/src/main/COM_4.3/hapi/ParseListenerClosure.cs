#pragma warning disable 1591

namespace HAPI {
	/// <summary>
	/// Holds a ParseListener so a parse error callback can be passed on to it.
	/// </summary>
	internal class ParseListenerClosure
	{
		private ParseListener listener;
		public ParseListenerClosure(ParseListener parseListener) {
			listener = parseListener;
		}

		/* The methods which will act as wrappers for the callback from h-Pointer
		   to Model. */
		public void ParseError(uint position, string msg)
		{
			// position arrives unsigned and is cast to int. In an unchecked context, values above
			// int.MaxValue become negative.
			listener.ParseError((int)position, msg);
		}
	}
}
