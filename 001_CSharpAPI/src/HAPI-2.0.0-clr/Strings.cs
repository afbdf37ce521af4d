/*
 * Holds fixed message texts for errors the wrapper raises by itself, such as dead objects or
 * arguments and null arguments, instead of taking text from the native error lookup. All fields
 * are public statics shared by every caller.
 */
namespace HAPI
{
	internal class Strings
	{
		public static System.String object_not_alive_exception = "Object Not Alive Exception";
		public static System.String	argument_not_alive_exception = "Argument Not Alive Exception";

		public static System.String argument_is_null = "Argument is 'null'";
		public static System.String negative_value = "An element in the array is negative";
		public static System.String index_out_of_bounds = "Index out of bounds";
		public static System.String size_mismatch = "size mismatch";
		public static System.String table_too_large = "Array exceeds table bounds";
		public static System.String empty_string = "String is empty";
		public static System.String overflow = "Overflow converting unsigned to signed type";
	}
}
