/*
 * Holds nine static string fields whose texts describe error conditions. Examples are a dead
 * object, a dead argument, a null argument, a negative array element, an index out of bounds and
 * an empty string. Apart from these fields, hhh11957 has only a parameterless constructor.
 */
namespace HAPI {
  internal class hhh11957 {
    public hhh11957(){}
    public static System.String hhh7800 = "Object Not Alive Exception";
    public static System.String hhh10054 = "Argument Not Alive Exception";
    public static System.String hhh6679 = "Argument is 'null'";
    public static string hhh13248 = "An element in the array is negative";
    public static string hhh7791 = "Index out of bounds";
    public static string hhh17750 = "size mismatch";
    public static System.String hhh16271 = "Array exceeds table bounds";
    public static System.String hhh14185 = "String is empty";
    public static System.String hhh14976 = "Overflow converting unsigned to signed type";
  }
}
