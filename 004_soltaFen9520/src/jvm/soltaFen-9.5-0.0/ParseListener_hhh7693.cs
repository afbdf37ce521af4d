/*
 * Wraps a ParseListener in a ParseListenerAdapter and returns a hhh10935.hhh6383 delegate bound to
 * that adapter's ParseError.
 */
using HVBA;

namespace HAPI {
    internal class ParseListenerCallbacks {
        public static hhh10935.hhh6383 GetParseErrorCallback(ParseListener parseListener) {
            ParseListenerAdapter callback = new ParseListenerAdapter(parseListener);
            return new hhh10935.hhh6383(callback.ParseError);
        }
    }
}
