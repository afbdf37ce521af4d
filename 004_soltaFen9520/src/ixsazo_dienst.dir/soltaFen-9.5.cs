using System.Runtime.InteropServices;
namespace HAPI {
  /// <summary>Interface to implement to catch errors when parsing a class-file.</summary>
  [GuidAttribute("1992cdfe-f433-c336-9b49-431df4eb5c67")]
  public interface ClassParseListener : ParseListener {
    /// <summary>Insert class name and the <see cref="HAPI.ClassCollection"/> containing the definitions of the class in the set of known classes.</summary> <param name="className">The name of the class.</param> <param name="cc">a <see cref="HAPI.ClassCollection"/> that describes the class.</param>
    void InsertClass(string className, ClassCollection cc);
  }
  /// <summary>Interface for numeric discrete nodes.<p class="details">Discrete node whose states are numbers, e.g., the states are 0 and 2 or 2.5,
  /// 3, and 3.5.<br/>Methods are provided for accessing and manipulating the represented numbers.
  /// </p></summary>
  [GuidAttribute("50f64d8b-81e2-25a1-dcca-bc44697d433a")]
  public interface NumericDiscreteNode {
    /// <summary>Determine state index corresponding to a certain value (or probability).</summary> <param name="value">The value (or probability).</param>
    /// <returns>The state index corresponding to the supplied value (or probability), or -1 if no such state exists.</returns>
    int GetStateIndex(double value);
    /// <summary>Return state value.</summary> <param name="s">state index</param>
    /// <returns>The value of state <code>s</code>.</returns>
    double GetStateValue(int s);
    /// <summary>Set state value.</summary> <param name="s">state index</param> <param name="v">value you want to assign to state <code>s</code>.</param>
    void SetStateValue(int s, double v);
    /// <summary>Determine smallest value such that the sum of the probabilities for the states with that value or smaller is at least a specified probability.</summary> <param name="probability">The probability.</param>
    /// <returns>The smallest value whose cumulative probability is at least <b><i>probability</i></b></returns>
    double GetQuantile(double probability);
  }
  /// <summary>Interface for classes receiving parse error messages.</summary>
  [GuidAttribute("c976c86d-2547-3635-f068-121eaea9af41")]
  public interface ParseListener {
    /// <summary>Receive a parse error message.</summary> <param name="position">The position of the error.</param> <param name="msg">The error message.</param>
    void ParseError(int position, string msg);
  }
}
namespace hhh10935 {
  /// <summary>
  /// The data argument is a raw pointer, so this delegate can only be invoked from unsafe code.
  /// </summary>
  internal unsafe delegate void hhh10155(string message, void* data);
  /// <summary>
  /// The code is unsigned, so it cannot carry the negative values used in hhh10629.
  /// </summary>
  internal delegate void hhh6383(uint code, string message);
  internal static class hhh9916 {
    /// <summary>
    /// The values are declared as int. hhh7213 (-1) is passed by UtilityNode's constructor.
    /// </summary>
    public enum hhh10629 : int {
      hhh8368 = -2,
      hhh7213 = -1,
      /// <summary>
      /// hhh9146 has the same value as hhh7213. Converting -1 back to this enum therefore cannot
      /// tell them apart, and ToString may return either name.
      /// </summary>
      hhh9146 = -1,
      hhh16158 = 0,
      hhh16115 = 1,
    }
    /// <summary>
    /// The members run without gaps from 60 to 118, one value each.
    /// </summary>
    public enum hhh12642 : int {
      hhh8728 = 60,
      hhh6321 = 61,
      hhh14111 = 62,
      hhh14138 = 63,
      hhh9659 = 64,
      hhh12387 = 65,
      hhh14467 = 66,
      hhh11535 = 67,
      hhh9592 = 68,
      hhh8193 = 69,
      hhh8237 = 70,
      hhh10777 = 71,
      hhh12828 = 72,
      hhh8262 = 73,
      hhh10509 = 74,
      hhh6818 = 75,
      hhh13906 = 76,
      hhh16456 = 77,
      hhh14126 = 78,
      hhh11106 = 79,
      hhh13835 = 80,
      hhh13888 = 81,
      hhh8756 = 82,
      hhh8586 = 83,
      hhh12705 = 84,
      hhh6534 = 85,
      hhh15971 = 86,
      hhh13499 = 87,
      hhh9196 = 88,
      hhh12270 = 89,
      hhh9880 = 90,
      hhh6390 = 91,
      hhh11754 = 92,
      hhh11867 = 93,
      hhh14373 = 94,
      hhh13475 = 95,
      hhh10421 = 96,
      hhh11319 = 97,
      hhh12418 = 98,
      hhh5925 = 99,
      hhh9976 = 100,
      hhh12123 = 101,
      hhh12868 = 102,
      hhh16620 = 103,
      hhh12876 = 104,
      hhh15513 = 105,
      hhh17520 = 106,
      hhh17632 = 107,
      hhh10844 = 108,
      hhh10392 = 109,
      hhh6574 = 110,
      hhh12733 = 111,
      hhh9347 = 112,
      hhh9160 = 113,
      hhh13896 = 114,
      hhh13636 = 115,
      hhh6490 = 116,
      hhh7493 = 117,
      hhh9435 = 118,
    }
    /// <summary>
    /// This enum has the same member names and values (0 to 47) as hhh14831. A cast between the two
    /// keeps the name only while both lists stay identical.
    /// </summary>
    public enum hhh12761 : int {
      hhh8465 = 0,
      hhh6943 = 1,
      hhh15675 = 2,
      hhh6122 = 3,
      hhh10334 = 4,
      hhh6104 = 5,
      hhh16488 = 6,
      hhh7121 = 7,
      hhh8610 = 8,
      hhh16181 = 9,
      hhh12349 = 10,
      hhh17140 = 11,
      hhh13711 = 12,
      hhh13105 = 13,
      hhh15055 = 14,
      hhh10543 = 15,
      hhh12182 = 16,
      hhh15554 = 17,
      hhh6464 = 18,
      hhh16567 = 19,
      hhh8993 = 20,
      hhh15051 = 21,
      hhh16464 = 22,
      hhh14655 = 23,
      hhh6901 = 24,
      hhh16740 = 25,
      hhh9832 = 26,
      hhh6650 = 27,
      hhh14795 = 28,
      hhh10659 = 29,
      hhh7506 = 30,
      hhh13814 = 31,
      hhh16675 = 32,
      hhh13233 = 33,
      hhh15700 = 34,
      hhh15307 = 35,
      hhh5835 = 36,
      hhh8337 = 37,
      hhh14129 = 38,
      hhh9131 = 39,
      hhh14640 = 40,
      hhh15199 = 41,
      hhh15742 = 42,
      hhh11553 = 43,
      hhh11304 = 44,
      hhh7842 = 45,
      hhh14012 = 46,
      hhh13628 = 47,
    }
    /// <summary>
    /// The values jump from -1 to 5 to 9. hhh8478 (9) is the value UtilityNode's constructor
    /// passes.
    /// </summary>
    public enum hhh13137 : int {
      hhh7910 = -1,
      hhh7090 = 5,
      hhh15398 = 6,
      hhh15142 = 7,
      hhh16593 = 8,
      hhh8478 = 9,
    }
    /// <summary>
    /// This list mirrors hhh12761 member for member. Edit both together.
    /// </summary>
    public enum hhh14831 : int {
      hhh8465 = 0,
      hhh6943 = 1,
      hhh15675 = 2,
      hhh6122 = 3,
      hhh10334 = 4,
      hhh6104 = 5,
      hhh16488 = 6,
      hhh7121 = 7,
      hhh8610 = 8,
      hhh16181 = 9,
      hhh12349 = 10,
      hhh17140 = 11,
      hhh13711 = 12,
      hhh13105 = 13,
      hhh15055 = 14,
      hhh10543 = 15,
      hhh12182 = 16,
      hhh15554 = 17,
      hhh6464 = 18,
      hhh16567 = 19,
      hhh8993 = 20,
      hhh15051 = 21,
      hhh16464 = 22,
      hhh14655 = 23,
      hhh6901 = 24,
      hhh16740 = 25,
      hhh9832 = 26,
      hhh6650 = 27,
      hhh14795 = 28,
      hhh10659 = 29,
      hhh7506 = 30,
      hhh13814 = 31,
      hhh16675 = 32,
      hhh13233 = 33,
      hhh15700 = 34,
      hhh15307 = 35,
      hhh5835 = 36,
      hhh8337 = 37,
      hhh14129 = 38,
      hhh9131 = 39,
      hhh14640 = 40,
      hhh15199 = 41,
      hhh15742 = 42,
      hhh11553 = 43,
      hhh11304 = 44,
      hhh7842 = 45,
      hhh14012 = 46,
      hhh13628 = 47,
    }
    public enum hhh16137 : int {
      hhh12708 = 20,
      hhh7729 = 21,
    }
    public enum hhh16835 : int {
      hhh11121 = 10,
      hhh6246 = 11,
      hhh14913 = 12,
    }
    /// <summary>
    /// The range 15 to 20 shares the value 20 with hhh16137.hhh12708. They are separate types, so
    /// they never collide unless both are cast to int.
    /// </summary>
    public enum hhh17081 : int {
      hhh10020 = 15,
      hhh13089 = 16,
      hhh7767 = 17,
      hhh11936 = 18,
      hhh12002 = 19,
      hhh12587 = 20,
    }
    public enum hhh7949 : int {
      hhh10382 = 100,
      hhh17378 = 101,
      hhh12370 = 102,
      hhh11801 = 103,
      hhh14663 = 104,
      hhh11604 = 105,
      hhh7379 = 106,
      hhh14273 = 107,
    }
    /// <summary>
    /// hhh13587 (30) is the value UtilityNode's constructor passes.
    /// </summary>
    public enum hhh9736 : int {
      hhh13587 = 30,
      hhh15226 = 31,
      hhh5851 = 32,
      hhh14004 = 33,
      hhh12872 = 34,
    }
  }
}
