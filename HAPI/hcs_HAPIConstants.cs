/*
 * Shared message strings for exceptions raised across the wrapper, such as the empty-string usage
 * error in Expression.StringToExpression. The class has default internal access, so only this
 * assembly can reach these public static fields.
 */
namespace HAPI {

class hcs_HAPIConstants {
	public static string hcs_exception_object_not_alive = "Object Not Alive Exception";
	public static string hcs_exception_argument_not_alive = "Argument Not Alive Exception";
	public static string hcs_exception_argument_is_null = "Argument is 'null'";
	public static string hcs_exception_element_is_negative = "An element in the array is negative";
	public static string hcs_exception_index_is_out_of_bounds = "Index out of bounds";	
	public static string hcs_size_mismatch = "size mismatch";
	public static string hcs_array_exceeds_table_length = "Array exceeds table bounds";
	public static string hcs_string_is_empty = "String is empty";
	public static string hcs_size_t_overflow = "Overflow converting unsigned to signed type";
}

}
