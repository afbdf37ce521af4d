/*
 * Fixed message texts for the library's error conditions, one static string per condition, on a
 * class whose instances carry no state.
 */
using System;

namespace HAPI
{
	internal class ErrorMessages
	{
		/// <summary>
		/// Instances hold nothing; the messages are read through the static fields.
		/// </summary>
		public ErrorMessages()
		{
		}

		public static string ObjectNotAlive = "Object Not Alive Exception";

		public static string ArgumentNotAlive = "Argument Not Alive Exception";

		public static string ArgumentIsNull = "Argument is 'null'";

		public static string NegativeArrayElement = "An element in the array is negative";

		public static string IndexOutOfBounds = "Index out of bounds";

		public static string SizeMismatch = "size mismatch";

		public static string ArrayExceedsTable = "Array exceeds table bounds";

		public static string EmptyString = "String is empty";

		public static string UnsignedOverflow = "Overflow converting unsigned to signed type";
	}
}
