/*
 * Declares the callback for parse errors, which receives a uint position and a message.
 */
namespace HAPI {

public interface ParseListener {
    void ParseError(uint position, string msg);
}

}
