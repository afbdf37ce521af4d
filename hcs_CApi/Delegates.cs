/*
 * Declares cdecl delegate signatures that unmanaged code can call back for object deletion, class
 * lookup and parse errors.
 */
using System;
using System.Runtime.InteropServices;

namespace hcs_CApi {
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void DeleteObject(int index);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void GetClassHandler(IntPtr class_name, void* cc, void* data);

	/// <summary>
	/// The message arrives as a raw IntPtr, so the handler must marshal it to a string itself.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void ParseErrorHandler(uint line_number, IntPtr message, void* data);
}
