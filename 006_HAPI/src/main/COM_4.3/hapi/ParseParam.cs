/*
 * Wraps a ParseListener in a closure and returns its ParseError method as an hhh10935.hhh6383
 * delegate.
 */
#pragma warning disable 1591

namespace HAPI {
	internal class hhh7693
	{
		public static hhh10935.hhh6383 GetParseErrorCallback(ParseListener parseListener) {
			ParseListenerClosure closure = new ParseListenerClosure(parseListener);

			/* Return the parameter */
			return new hhh10935.hhh6383(closure.ParseError);
		}

	}
}
