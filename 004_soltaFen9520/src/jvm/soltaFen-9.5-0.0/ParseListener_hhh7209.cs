/*
 * Adapts a ParseListener to a callback that takes an unsigned position. The position is cast to
 * int before it and the message are forwarded.
 */
using HVBA;

namespace HAPI {
    internal class ParseListenerAdapter {
        private ParseListener listener;
        public ParseListenerAdapter(ParseListener listener) {
            this.listener = listener;
        }

        public void ParseError(uint position, string msg) {
            listener.ParseError((int)position, msg);
        }
    }
}
