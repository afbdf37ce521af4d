using ixsazo_net;



namespace HAPI
{
    // ParseErrorCallbackFactory member functions:

    internal class ParseErrorCallbackFactory
    {

        // Wraps the listener's error handler in a native callback.
        public static hapi_interop.ParseErrorCallback GetParseErrorCallback(ParseListener parseListener)
        {
            // parseListener must not be null, because its ParseError method is bound here as the
            // callback target.
            hapi_interop.ParseErrorCallback retVal = new hapi_interop.ParseErrorCallback(parseListener.ParseError);
            return retVal;
        }

    }

}
