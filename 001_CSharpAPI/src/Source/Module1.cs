/*
 * Declares the native entry points this class calls and the static storage they share. The imports
 * cover C runtime string, memory, stream, math, character-class and time functions from
 * MSVCR80.dll, shell and kernel functions for folder paths and activation contexts, and several
 * msvcm80.dll exports bound by explicit mangled entry names. Every import suppresses the runtime's
 * per-call security stack walk, and all but _lock and _unlock ask the marshaler to capture the
 * Win32 last error. Pointer arguments pass through as raw addresses, so callers must keep that
 * memory valid for the call and follow each C contract on terminators, buffer sizes and pairing.
 * The many statics below are fixed in memory so native code can keep their addresses, and they
 * start at their default values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Releases the runtime lock numbered _File that _lock acquired. The two calls must pair on the
	/// same thread with the same number, or other threads waiting on that lock stay blocked. The
	/// reliability contract marks it for use inside a constrained execution region.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _unlock(int _File);

	/// <summary>
	/// Blocks until the runtime lock with this number is free, then holds it. It does not request
	/// SetLastError, so Marshal.GetLastWin32Error tells nothing about this call.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _lock(int _File);

	/// <summary>
	/// Natural logarithm: log(1) is 0, log(0) is negative infinity, and a negative argument gives
	/// NaN. These C math functions report through errno, which _errno reads, not through the Win32
	/// last error that SetLastError captures.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double
		log
		(double p0);

	/// <summary>
	/// Raises p0 to p1, e.g. pow(2, 10) = 1024. A negative base with a non-integer exponent gives
	/// NaN, and results beyond double range become infinity.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double
		pow
		(double p0, double p1);

	/// <summary>
	/// Returns a block from malloc or realloc to the C heap. Null is a no-op, and the pointer must
	/// not be used or freed again afterwards.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void
		free
		(void* p0);

	/// <summary>
	/// Returns a pointer into p0 at the first byte equal to p1, or null. A p1 of 0 matches the
	/// terminator itself, so that search never returns null for a terminated string.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte * strchr(sbyte * p0, int p1);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0. The ranges must not overlap; use memmove when
	/// they might. Sizes are declared as uint here, so no single call can move more than
	/// uint.MaxValue bytes.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void * memcpy(void * p0, void * p1, uint p2);

	/// <summary>
	/// Resizes a C heap block and may move it, returning the new address. On failure it returns
	/// null and leaves the old block allocated, so writing the result straight over the only copy
	/// of p0 loses that block. A p0 of null behaves like malloc.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void * realloc(void * p0, uint p1);

	/// <summary>
	/// Copies p1 and its terminator into p0. p0 must hold strlen(p1) + 1 bytes, e.g. 4 for "abc";
	/// no bound is checked.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte * strcpy(sbyte * p0, sbyte * p1);

	/// <summary>
	/// Counts the bytes before the terminator, so "abc" gives 3. The +1 for the terminator is the
	/// caller's job when sizing copies.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint strlen
		(sbyte * p0);

	/// <summary>
	/// Allocates p0 uninitialized bytes on the C heap, or returns null. Release the block only with
	/// free, since Marshal.FreeHGlobal works on a different heap.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void * malloc
		(uint p0);

	/// <summary>
	/// Compares bytewise and returns a negative, zero or positive int. Only the sign has meaning,
	/// e.g. "abc" against "abd" is negative.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int strcmp(sbyte * p0, sbyte * p1);

	/// <summary>
	/// Returns the current time as 64-bit seconds since the Unix epoch and also stores it at p0
	/// when p0 is non-null. That value is what _localtime64 and _ctime64 take by pointer.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe long
		_time64
		(long * p0);

	/// <summary>
	/// Reads one byte as an int in 0..255, or EOF (-1) at end of file or on error. Keep the result
	/// in an int so that EOF stays distinct from byte 255.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int
		getc
		(_iobuf * p0);

	/// <summary>
	/// Flushes and closes the stream and frees its _iobuf. The pointer is dead after the call even
	/// when the return value is EOF.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int
		fclose
		(_iobuf * p0);

	/// <summary>
	/// UTF-16 counterpart of strcpy. p0 needs room for the source length plus one char.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe char * wcscpy(char * p0, char * p1);

	/// <summary>
	/// Converts the time at p0 into a tm owned by the runtime. The next call overwrites that tm, so
	/// copy out the fields you need first. It returns null for a value it cannot represent.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe tm * _localtime64(long * p0);

	/// <summary>
	/// Parses an unsigned number from p0 in base p2 and stores the stop position in *p1 when p1 is
	/// non-null. Base 0 reads prefixes, so "0x1A" gives 26 and "017" gives 15. Input out of range
	/// returns the maximum value and sets errno to ERANGE.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint strtoul(sbyte * p0, sbyte * * p1, int p2);

	/// <summary>
	/// Writes the path of the CSIDL folder p1 into p4, which must hold at least MAX_PATH (260)
	/// chars. p0 and p2 may be null, and p3 chooses the current path (0) or the default one (1).
	/// The result is an HRESULT, where 0 means success. It uses StdCall, as Win32 exports do,
	/// unlike the Cdecl runtime imports.
	/// </summary>
	[DllImport("SHELL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SHGetFolderPathW
	(
		HWND__ * p0,
		int p1,
		void * p2,
		uint p3,
		char * p4
	);

	/// <summary>
	/// These character tests accept EOF or a value in 0..255. Widen bytes as unsigned before
	/// calling, since a negative sbyte other than -1 falls outside that range.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int isalpha(int p0);

	/// <summary>
	/// Maps an uppercase letter to lowercase under the current locale, e.g. 65 ('A') to 97 ('a').
	/// Every other value comes back unchanged.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int tolower(int p0);

	/// <summary>
	/// Opens a file by UTF-16 path with a UTF-16 mode such as "rb". It returns null and sets errno
	/// on failure, and the stream must be closed with fclose.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _iobuf * _wfopen(char * p0, char * p1);

	/// <summary>
	/// Returns the value of the named environment variable, or null if it is not set. The runtime
	/// owns that string and may change it when the environment changes, so copy it before keeping
	/// it.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe char * _wgetenv(char * p0);

	/// <summary>
	/// Pushes p0 back so the next getc returns it. Only one pushed-back byte is guaranteed, and
	/// pushing EOF fails and returns EOF.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ungetc(int p0, _iobuf * p1);

	/// <summary>
	/// In the C locale this is true for space, tab, newline, vertical tab, form feed and carriage
	/// return.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int isspace(int p0);

	/// <summary>
	/// Appends p1 to the terminated UTF-16 string already in p0. p0 must have room for both lengths
	/// plus one char.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe char * wcscat(char * p0, char * p1);

	/// <summary>
	/// True for letters and digits. The input range is the same as for isalpha.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int isalnum(int p0);

	/// <summary>
	/// Writes the stream's buffered output and returns 0 or EOF. A null stream flushes every output
	/// stream.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fflush
		(_iobuf * p0);

	/// <summary>
	/// Writes p0 without its terminator and adds no newline. It returns a nonnegative value, or EOF
	/// on failure.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fputs(sbyte * p0, _iobuf * p1);

	/// <summary>
	/// Clears the sign bit, so fabs(-0.0) is 0.0, while NaN stays NaN.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double fabs
		(double p0);

	/// <summary>
	/// Rounds toward negative infinity: floor(2.5) = 2 and floor(-2.5) = -3.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double floor
		(double p0);

	/// <summary>
	/// Rounds toward positive infinity: ceil(2.1) = 3 and ceil(-2.5) = -2.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double ceil
		(double p0);

	/// <summary>
	/// Works like memcpy but gives the right result when the ranges overlap, so shift data within
	/// one buffer with this and not with memcpy.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void * memmove(void * p0, void * p1, uint p2);

	/// <summary>
	/// Gives NaN for a negative argument. sqrt(16) = 4.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sqrt
		(double p0);

	/// <summary>
	/// Parses a double from p0 after skipping whitespace and stores the stop position in *p1. When
	/// nothing parses, *p1 equals p0, which is the only way to tell "0" from no number. The decimal
	/// separator follows the locale that setlocale selects.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe double strtod
		(sbyte * p0, sbyte * * p1);

	/// <summary>
	/// Narrow-path variant of _wfopen. The path bytes are read in the current ANSI code page, so
	/// characters outside it need _wfopen.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _iobuf * fopen(sbyte * p0, sbyte * p1);

	/// <summary>
	/// Includes the space (32) but no control characters, so tab (9) is not printable.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int isprint(int p0);

	/// <summary>
	/// Wraps an already open low-level descriptor p0 in a stream, with a mode that must match how
	/// the descriptor was opened. Calling fclose on the stream also closes the descriptor.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _iobuf * _fdopen(int p0, sbyte * p1);

	/// <summary>
	/// Moves the position p1 bytes from origin p2, where 0 is the start, 1 the current position and
	/// 2 the end. It returns 0 on success. Because p1 is an int, offsets beyond int.MaxValue cannot
	/// be passed.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fseek(_iobuf * p0, int p1, int p2);

	/// <summary>
	/// Returns the current position, or -1 on failure. Like fseek, it uses a 32-bit int.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ftell
		(_iobuf * p0);

	/// <summary>
	/// Writes p2 items of p1 bytes each and returns the number of whole items written. A result
	/// below p2 signals an error that ferror confirms.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint fwrite
	(void * p0, uint p1, uint p2, _iobuf * p3);

	/// <summary>
	/// Returns nonzero once the stream's error flag is set. The flag stays set across later
	/// successful calls.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ferror
		(_iobuf * p0);

	/// <summary>
	/// Returns the number of whole items read. Reading 10 items of 4 bytes from a 30-byte file
	/// returns 7: 28 bytes are counted, and the last 2 land in the buffer uncounted. A short count
	/// means end of file or an error, and ferror tells which.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint fread
	(void * p0, uint p1, uint p2, _iobuf * p3);

	/// <summary>
	/// Returns a pointer to the calling thread's errno, which the C functions here set on failure.
	/// Read it right after the failing call, before another runtime call can change it.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int * _errno();

	/// <summary>
	/// Writes p0 converted to unsigned char, so 321 writes 65. It returns the byte written, or EOF.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fputc(int p0, _iobuf * p1);

	/// <summary>
	/// Sets locale category p0 to name p1. With a null p1 it only queries and changes nothing. The
	/// returned string belongs to the runtime. A change affects strtod, tolower and the is* tests
	/// declared here.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte * setlocale
		(int p0, sbyte * p1);

	/// <summary>
	/// Compares p2 bytes as unsigned values, where only the sign of the result has meaning. A p2 of
	/// 0 always compares equal.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int memcmp(void * p0, void * p1, uint p2);

	/// <summary>
	/// True only for '0' through '9', codes 48 to 57.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int isdigit(int p0);

	/// <summary>
	/// exp(1) is about 2.718. Arguments above about 709.78 overflow to infinity.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double exp
		(double p0);

	/// <summary>
	/// Takes radians, so sin(π/2) = 1.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sin
		(double p0);

	/// <summary>
	/// log10(1000) = 3. Zero and negative arguments follow the same rules as log.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double log10
		(double p0);

	/// <summary>
	/// Grows like e^|x|/2, so it overflows to infinity once |x| passes about 710.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double cosh
		(double p0);

	/// <summary>
	/// Returns the remainder with the sign of p0: fmod(7, 3) = 1 and fmod(-7, 3) = -1. A p1 of 0
	/// gives NaN.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double fmod
		(double p0, double p1);

	/// <summary>
	/// Takes radians. Near odd multiples of π/2 the result grows very large in magnitude.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double tan
		(double p0);

	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sinh
		(double p0);

	/// <summary>
	/// The result always lies within -1..1, and tanh(0) = 0.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double tanh
		(double p0);

	/// <summary>
	/// Takes radians, so cos(0) = 1.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double cos
		(double p0);

	/// <summary>
	/// Formats the time at p0 as a 26-byte local-time string that ends in a newline and a
	/// terminator. The runtime owns the buffer and later calls overwrite it. It returns null for
	/// values it cannot represent.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte * _ctime64
		(long * p0);

	/// <summary>
	/// Creates an activation context from the manifest that p0 describes, and p0's cbSize must
	/// equal the struct size. Failure returns INVALID_HANDLE_VALUE (-1), not null.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void * CreateActCtxW
		(tagACTCTXW * p0);

	/// <summary>
	/// Returns the handle of a loaded module by name, or of the process executable when p0 is null.
	/// It adds no reference, so the handle must not be passed to FreeLibrary.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__ * GetModuleHandleW
		(char * p0);

	/// <summary>
	/// Returns processor ticks since the process started; dividing by CLOCKS_PER_SEC (1000 in this
	/// runtime) gives seconds. It returns -1 when the value is unavailable.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int clock();

	/// <summary>
	/// Activates context p0 on the calling thread and writes a cookie to *p1. That cookie must go
	/// to DeactivateActCtx on the same thread, with nested activations undone in reverse order.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ActivateActCtx(void * p0, uint * p1);

	/// <summary>
	/// p0 holds flags, with 0 for a normal deactivation, and p1 is the cookie from ActivateActCtx.
	/// A nonzero return means success.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DeactivateActCtx(uint p0, uint p1);

	/// <summary>
	/// Drops the reference CreateActCtxW returned. Call it only after the matching
	/// DeactivateActCtx.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseActCtx(void * p0);

	/// <summary>
	/// The EntryPoint string, not the C# name, decides which export binds, so renaming ets leaves
	/// the binding unchanged. This overload and the next share the name ets but bind different
	/// exports, and C# picks one by its argument list.
	/// </summary>
	[DllImport("msvcm80.dll", EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ets
	(string p0);

	/// <summary>
	/// Two-argument form that sends a message string and an Exception object across as managed
	/// references.
	/// </summary>
	[DllImport("msvcm80.dll", EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@P$AAVException@3@@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ets
	(string p0, Exception p1);

	/// <summary>
	/// Takes and returns nothing, so the export named in EntryPoint is its whole contract.
	/// </summary>
	[DllImport("msvcm80.dll", EntryPoint = "?DoDllLanguageSupportValidation@<CrtImplementationDetails>@@YAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ett();

	/// <summary>
	/// Passes two Exception objects to the export named in EntryPoint.
	/// </summary>
	[DllImport("msvcm80.dll", EntryPoint = "?ThrowNestedModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVException@System@@0@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void etu(Exception p0, Exception p1);

	/// <summary>
	/// Passes an EventHandler to native code. Keep the delegate reachable for as long as native
	/// code may call it, because the native side does not keep it alive.
	/// </summary>
	[DllImport("msvcm80.dll", EntryPoint = "?RegisterModuleUninitializer@<CrtImplementationDetails>@@YAXP$AAVEventHandler@System@@@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void etv(EventHandler p0);

	/// <summary>
	/// Hands an invalid argument to the runtime's invalid-parameter handler. p0 is the expression,
	/// p1 the function, p2 the file, p3 the line, and p4 is reserved. By default that handler ends
	/// the process.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void _invalid_parameter
	(char * p0, char * p1, char * p2, uint p3, uint p4);

	/// <summary>
	/// Works as an exception filter: its int result is a disposition for the exception that p0
	/// describes.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS * p0);

	/// <summary>
	/// FixedAddressValueType places the static where the collector never moves it. Its address
	/// therefore stays valid for the life of the domain, and native code can hold it without
	/// pinning. Each of these doubles starts at 0.0 until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static double afn;

	[FixedAddressValueType]
	internal static double afp;

	[FixedAddressValueType]
	internal static double afr;

	[FixedAddressValueType]
	internal static double aft;

	[FixedAddressValueType]
	internal static double afv;

	[FixedAddressValueType]
	internal static double afx;

	[FixedAddressValueType]
	internal static double afz;

	[FixedAddressValueType]
	internal static double agb;

	[FixedAddressValueType]
	internal static double agd;

	[FixedAddressValueType]
	internal static double agf;

	[FixedAddressValueType]
	internal static double agh;

	[FixedAddressValueType]
	internal static double agj;

	[FixedAddressValueType]
	internal static double agl;

	[FixedAddressValueType]
	internal static double agn;

	[FixedAddressValueType]
	internal static double agp;

	[FixedAddressValueType]
	internal static double agr;

	[FixedAddressValueType]
	internal static double agt;

	[FixedAddressValueType]
	internal static double agv;

	[FixedAddressValueType]
	internal static double agx;

	[FixedAddressValueType]
	internal static double agz;

	[FixedAddressValueType]
	internal static double ahb;

	[FixedAddressValueType]
	internal static double ahd;

	[FixedAddressValueType]
	internal static double ahf;

	[FixedAddressValueType]
	internal static double ahh;

	[FixedAddressValueType]
	internal static double ahj;

	[FixedAddressValueType]
	internal static double ahl;

	[FixedAddressValueType]
	internal static double ahn;

	[FixedAddressValueType]
	internal static double ahp;

	[FixedAddressValueType]
	internal static double ahr;

	[FixedAddressValueType]
	internal static double aht;

	/// <summary>
	/// The attribute fixes where this pointer variable lives, not the hhh11922 data it points to.
	/// That data must stay valid by other means, and the pointer starts null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe hhh11922* ajq;

	[FixedAddressValueType]
	internal static double ajs;

	[FixedAddressValueType]
	internal static double aju;

	[FixedAddressValueType]
	internal static double ajw;

	[FixedAddressValueType]
	internal static double ajy;

	[FixedAddressValueType]
	internal static double aka;

	[FixedAddressValueType]
	internal static double akc;

	[FixedAddressValueType]
	internal static double ake;

	[FixedAddressValueType]
	internal static double akg;

	[FixedAddressValueType]
	internal static double aki;

	[FixedAddressValueType]
	internal static double akk;

	[FixedAddressValueType]
	internal static double akm;

	[FixedAddressValueType]
	internal static double ako;

	[FixedAddressValueType]
	internal static double akq;

	[FixedAddressValueType]
	internal static double aks;

	[FixedAddressValueType]
	internal static double aku;

	[FixedAddressValueType]
	internal static double akw;

	[FixedAddressValueType]
	internal static double alj;

	[FixedAddressValueType]
	internal static double all;

	[FixedAddressValueType]
	internal static double amp;

	[FixedAddressValueType]
	internal static double amr;

	[FixedAddressValueType]
	internal static double amt;

	[FixedAddressValueType]
	internal static double amv;

	[FixedAddressValueType]
	internal static double amx;

	[FixedAddressValueType]
	internal static double amz;

	[FixedAddressValueType]
	internal static double anb;

	[FixedAddressValueType]
	internal static double ane;

	[FixedAddressValueType]
	internal static double ang;

	[FixedAddressValueType]
	internal static double ani;

	[FixedAddressValueType]
	internal static double ank;

	[FixedAddressValueType]
	internal static double anm;

	[FixedAddressValueType]
	internal static double ano;

	[FixedAddressValueType]
	internal static double anq;

	[FixedAddressValueType]
	internal static double ans;

	[FixedAddressValueType]
	internal static double anu;

	[FixedAddressValueType]
	internal static double anw;

	[FixedAddressValueType]
	internal static double any;

	[FixedAddressValueType]
	internal static double aoa;

	[FixedAddressValueType]
	internal static double aoc;

	/// <summary>
	/// A struct-typed static whose fields start zero-filled. The fixed address lets native code
	/// keep a pointer into it.
	/// </summary>
	[FixedAddressValueType]
	internal static o.eh aoe;

	[FixedAddressValueType]
	internal static double aog;

	[FixedAddressValueType]
	internal static double aoi;

	[FixedAddressValueType]
	internal static double aok;

	[FixedAddressValueType]
	internal static double aom;

	[FixedAddressValueType]
	internal static double aoo;

	[FixedAddressValueType]
	internal static double aoq;

	[FixedAddressValueType]
	internal static double aos;

	[FixedAddressValueType]
	internal static double aou;

	[FixedAddressValueType]
	internal static double aow;

	[FixedAddressValueType]
	internal static double aoy;

	[FixedAddressValueType]
	internal static double apa;

	[FixedAddressValueType]
	internal static double apc;

	[FixedAddressValueType]
	internal static double apf;

	[FixedAddressValueType]
	internal static double aph;

	[FixedAddressValueType]
	internal static double apj;

	[FixedAddressValueType]
	internal static double apl;

	[FixedAddressValueType]
	internal static double app;

	[FixedAddressValueType]
	internal static double apr;

	[FixedAddressValueType]
	internal static double apz;

	[FixedAddressValueType]
	internal static double aqb;

	[FixedAddressValueType]
	internal static double aqd;

	[FixedAddressValueType]
	internal static double aqf;

	[FixedAddressValueType]
	internal static o.ey aqj;

	[FixedAddressValueType]
	internal static o.ez aql;

	[FixedAddressValueType]
	internal static o.fa aqn;

	/// <summary>
	/// Unsigned static that starts at 0. In unchecked code, incrementing past uint.MaxValue wraps
	/// back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static uint aqo;

	[FixedAddressValueType]
	internal static double aqp;

	[FixedAddressValueType]
	internal static double aqr;

	[FixedAddressValueType]
	internal static double aqt;

	[FixedAddressValueType]
	internal static double aqv;

	[FixedAddressValueType]
	internal static double aqx;

	[FixedAddressValueType]
	internal static double aqz;

	[FixedAddressValueType]
	internal static double arb;

	[FixedAddressValueType]
	internal static double ard;

	[FixedAddressValueType]
	internal static double arf;

	[FixedAddressValueType]
	internal static double arh;

	[FixedAddressValueType]
	internal static double arj;

	[FixedAddressValueType]
	internal static double arl;

	[FixedAddressValueType]
	internal static double arn;

	[FixedAddressValueType]
	internal static double arp;

	[FixedAddressValueType]
	internal static double arr;

	[FixedAddressValueType]
	internal static double art;

	[FixedAddressValueType]
	internal static double arv;

	[FixedAddressValueType]
	internal static double arx;

	[FixedAddressValueType]
	internal static double arz;

	[FixedAddressValueType]
	internal static double asb;

	[FixedAddressValueType]
	internal static double asd;

	[FixedAddressValueType]
	internal static double asf;

	[FixedAddressValueType]
	internal static double ash;

	[FixedAddressValueType]
	internal static double asj;

	[FixedAddressValueType]
	internal static double asl;

	[FixedAddressValueType]
	internal static double asn;

	[FixedAddressValueType]
	internal static double asp;

	[FixedAddressValueType]
	internal static double asr;

	[FixedAddressValueType]
	internal static double ast;

	[FixedAddressValueType]
	internal static double asv;

	[FixedAddressValueType]
	internal static double asx;

	[FixedAddressValueType]
	internal static double asz;

	[FixedAddressValueType]
	internal static double atk;

	[FixedAddressValueType]
	internal static double atm;

	[FixedAddressValueType]
	internal static double ato;

	[FixedAddressValueType]
	internal static double atq;

	[FixedAddressValueType]
	internal static double axm;

	[FixedAddressValueType]
	internal static double axo;

	/// <summary>
	/// Struct-typed static with a fixed address, like aoe. It starts zero-filled until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static o.jl axq;

	[FixedAddressValueType]
	internal static double axs;

	[FixedAddressValueType]
	internal static double axu;

	[FixedAddressValueType]
	internal static double axw;

	[FixedAddressValueType]
	internal static double axy;

	[FixedAddressValueType]
	internal static double aya;

	[FixedAddressValueType]
	internal static double ayc;

	[FixedAddressValueType]
	internal static o.mb bar;

	[FixedAddressValueType]
	internal static double bas;

	[FixedAddressValueType]
	internal static double bau;

	/// <summary>
	/// baw, bvr and cfh are three separate statics of the one type o.md, so writing one leaves the
	/// others unchanged.
	/// </summary>
	[FixedAddressValueType]
	internal static o.md baw;

	[FixedAddressValueType]
	internal static double baz;

	[FixedAddressValueType]
	internal static double bbb;

	[FixedAddressValueType]
	internal static double bbd;

	[FixedAddressValueType]
	internal static double bbf;

	[FixedAddressValueType]
	internal static double bbh;

	[FixedAddressValueType]
	internal static double bbj;

	[FixedAddressValueType]
	internal static double bbl;

	[FixedAddressValueType]
	internal static double bbn;

	[FixedAddressValueType]
	internal static double bbp;

	[FixedAddressValueType]
	internal static double bbr;

	[FixedAddressValueType]
	internal static double bbt;

	[FixedAddressValueType]
	internal static double bbv;

	[FixedAddressValueType]
	internal static double bbx;

	[FixedAddressValueType]
	internal static double bbz;

	[FixedAddressValueType]
	internal static double bcb;

	[FixedAddressValueType]
	internal static double bcd;

	[FixedAddressValueType]
	internal static double bcf;

	[FixedAddressValueType]
	internal static double bch;

	[FixedAddressValueType]
	internal static double bcj;

	[FixedAddressValueType]
	internal static double bcl;

	[FixedAddressValueType]
	internal static double bcn;

	[FixedAddressValueType]
	internal static double bcp;

	[FixedAddressValueType]
	internal static double bcs;

	[FixedAddressValueType]
	internal static double bcu;

	[FixedAddressValueType]
	internal static double bcw;

	[FixedAddressValueType]
	internal static double bcy;

	[FixedAddressValueType]
	internal static double bda;

	[FixedAddressValueType]
	internal static double bdc;

	[FixedAddressValueType]
	internal static double bde;

	[FixedAddressValueType]
	internal static double bdg;

	[FixedAddressValueType]
	internal static double bdi;

	[FixedAddressValueType]
	internal static double bdk;

	[FixedAddressValueType]
	internal static double bdm;

	[FixedAddressValueType]
	internal static double bdo;

	[FixedAddressValueType]
	internal static double bdq;

	[FixedAddressValueType]
	internal static double bds;

	[FixedAddressValueType]
	internal static double bdu;

	[FixedAddressValueType]
	internal static double bdw;

	[FixedAddressValueType]
	internal static double bdy;

	[FixedAddressValueType]
	internal static double bea;

	[FixedAddressValueType]
	internal static double bec;

	[FixedAddressValueType]
	internal static double bee;

	[FixedAddressValueType]
	internal static double beg;

	[FixedAddressValueType]
	internal static double bei;

	[FixedAddressValueType]
	internal static double bek;

	[FixedAddressValueType]
	internal static double bem;

	[FixedAddressValueType]
	internal static double beo;

	[FixedAddressValueType]
	internal static double beq;

	[FixedAddressValueType]
	internal static double bes;

	[FixedAddressValueType]
	internal static double beu;

	[FixedAddressValueType]
	internal static double bew;

	[FixedAddressValueType]
	internal static double bey;

	[FixedAddressValueType]
	internal static double bfa;

	[FixedAddressValueType]
	internal static double bfc;

	[FixedAddressValueType]
	internal static double bfe;

	[FixedAddressValueType]
	internal static double bfg;

	[FixedAddressValueType]
	internal static double bfi;

	[FixedAddressValueType]
	internal static double bfk;

	[FixedAddressValueType]
	internal static double bfs;

	[FixedAddressValueType]
	internal static double bfu;

	[FixedAddressValueType]
	internal static double bfw;

	[FixedAddressValueType]
	internal static double bfy;

	[FixedAddressValueType]
	internal static double bga;

	[FixedAddressValueType]
	internal static double bgc;

	[FixedAddressValueType]
	internal static double bge;

	[FixedAddressValueType]
	internal static double bgg;

	[FixedAddressValueType]
	internal static double bgi;

	[FixedAddressValueType]
	internal static double bgk;

	[FixedAddressValueType]
	internal static double bgm;

	[FixedAddressValueType]
	internal static double bgo;

	[FixedAddressValueType]
	internal static double bgq;

	[FixedAddressValueType]
	internal static double bgs;

	[FixedAddressValueType]
	internal static double bgu;

	[FixedAddressValueType]
	internal static double bgw;

	[FixedAddressValueType]
	internal static double bgy;

	[FixedAddressValueType]
	internal static double bha;

	[FixedAddressValueType]
	internal static double bhc;

	[FixedAddressValueType]
	internal static double bhe;

	[FixedAddressValueType]
	internal static double bhg;

	[FixedAddressValueType]
	internal static double bhi;

	[FixedAddressValueType]
	internal static o.mo bhl;

	[FixedAddressValueType]
	internal static double bhn;

	[FixedAddressValueType]
	internal static double bhp;

	[FixedAddressValueType]
	internal static double bhs;

	[FixedAddressValueType]
	internal static double bhu;

	[FixedAddressValueType]
	internal static double bhx;

	[FixedAddressValueType]
	internal static double bhz;

	/// <summary>
	/// bis, biu and bje are three independent uint statics, each starting at 0.
	/// </summary>
	[FixedAddressValueType]
	internal static uint bis;

	[FixedAddressValueType]
	internal static o.nf bit;

	[FixedAddressValueType]
	internal static uint biu;

	[FixedAddressValueType]
	internal static o.ng biv;

	[FixedAddressValueType]
	internal static o.nh biw;

	[FixedAddressValueType]
	internal static o.ns biy;

	[FixedAddressValueType]
	internal static o.nt biz;

	/// <summary>
	/// bja has the same type o.ns as biy, and bjd has the same type o.nt as biz, but each is
	/// separate storage with its own fixed address.
	/// </summary>
	[FixedAddressValueType]
	internal static o.ns bja;

	[FixedAddressValueType]
	internal static o.nu bjb;

	[FixedAddressValueType]
	internal static o.nt bjd;

	[FixedAddressValueType]
	internal static uint bje;

	[FixedAddressValueType]
	internal static double bjf;

	[FixedAddressValueType]
	internal static double bjh;

	[FixedAddressValueType]
	internal static double bjj;

	[FixedAddressValueType]
	internal static double bjl;

	[FixedAddressValueType]
	internal static double bjn;

	[FixedAddressValueType]
	internal static double bjp;

	[FixedAddressValueType]
	internal static double bjr;

	[FixedAddressValueType]
	internal static double bjt;

	[FixedAddressValueType]
	internal static double bjv;

	[FixedAddressValueType]
	internal static double bjx;

	[FixedAddressValueType]
	internal static double bjz;

	[FixedAddressValueType]
	internal static double bkb;

	[FixedAddressValueType]
	internal static double bkd;

	[FixedAddressValueType]
	internal static double bkf;

	[FixedAddressValueType]
	internal static double bki;

	[FixedAddressValueType]
	internal static double bkk;

	[FixedAddressValueType]
	internal static double bkm;

	[FixedAddressValueType]
	internal static double bko;

	[FixedAddressValueType]
	internal static double bkq;

	[FixedAddressValueType]
	internal static double bks;

	[FixedAddressValueType]
	internal static double bku;

	[FixedAddressValueType]
	internal static double bkw;

	[FixedAddressValueType]
	internal static double bky;

	[FixedAddressValueType]
	internal static double bla;

	[FixedAddressValueType]
	internal static double blc;

	[FixedAddressValueType]
	internal static double ble;

	[FixedAddressValueType]
	internal static double blg;

	[FixedAddressValueType]
	internal static double bli;

	[FixedAddressValueType]
	internal static double blk;

	[FixedAddressValueType]
	internal static double blm;

	[FixedAddressValueType]
	internal static double blo;

	[FixedAddressValueType]
	internal static double blq;

	[FixedAddressValueType]
	internal static double bls;

	[FixedAddressValueType]
	internal static double blu;

	[FixedAddressValueType]
	internal static double blw;

	[FixedAddressValueType]
	internal static double bly;

	[FixedAddressValueType]
	internal static double bma;

	[FixedAddressValueType]
	internal static double bmc;

	[FixedAddressValueType]
	internal static double bme;

	[FixedAddressValueType]
	internal static double bmg;

	[FixedAddressValueType]
	internal static double bmi;

	[FixedAddressValueType]
	internal static double bmk;

	[FixedAddressValueType]
	internal static double bmm;

	[FixedAddressValueType]
	internal static double bmo;

	[FixedAddressValueType]
	internal static double bmq;

	[FixedAddressValueType]
	internal static double bms;

	[FixedAddressValueType]
	internal static double bmu;

	[FixedAddressValueType]
	internal static double bmw;

	[FixedAddressValueType]
	internal static double bmy;

	[FixedAddressValueType]
	internal static double bna;

	[FixedAddressValueType]
	internal static double bnc;

	[FixedAddressValueType]
	internal static double bne;

	[FixedAddressValueType]
	internal static double bng;

	[FixedAddressValueType]
	internal static double bni;

	[FixedAddressValueType]
	internal static double bnk;

	[FixedAddressValueType]
	internal static double bnm;

	[FixedAddressValueType]
	internal static double bno;

	[FixedAddressValueType]
	internal static double bnq;

	[FixedAddressValueType]
	internal static double bns;

	[FixedAddressValueType]
	internal static double bnu;

	[FixedAddressValueType]
	internal static double bnw;

	[FixedAddressValueType]
	internal static double bny;

	[FixedAddressValueType]
	internal static double boa;

	[FixedAddressValueType]
	internal static double boc;

	[FixedAddressValueType]
	internal static double bvn;

	[FixedAddressValueType]
	internal static double bvp;

	[FixedAddressValueType]
	internal static o.md bvr;

	[FixedAddressValueType]
	internal static double bvv;

	[FixedAddressValueType]
	internal static double bvx;

	[FixedAddressValueType]
	internal static double bvz;

	[FixedAddressValueType]
	internal static double bwb;

	[FixedAddressValueType]
	internal static double bwd;

	[FixedAddressValueType]
	internal static double bwf;

	[FixedAddressValueType]
	internal static double bwi;

	[FixedAddressValueType]
	internal static double bwk;

	[FixedAddressValueType]
	internal static double bwm;

	[FixedAddressValueType]
	internal static double bwo;

	[FixedAddressValueType]
	internal static double bwq;

	[FixedAddressValueType]
	internal static double bws;

	[FixedAddressValueType]
	internal static double bwu;

	[FixedAddressValueType]
	internal static double bww;

	[FixedAddressValueType]
	internal static double bwy;

	[FixedAddressValueType]
	internal static double bxa;

	[FixedAddressValueType]
	internal static double bxc;

	[FixedAddressValueType]
	internal static double bxe;

	[FixedAddressValueType]
	internal static double bxg;

	[FixedAddressValueType]
	internal static double bxi;

	[FixedAddressValueType]
	internal static double bxk;

	[FixedAddressValueType]
	internal static double bxm;

	[FixedAddressValueType]
	internal static double bye;

	[FixedAddressValueType]
	internal static double byg;

	[FixedAddressValueType]
	internal static double byi;

	[FixedAddressValueType]
	internal static double byk;

	[FixedAddressValueType]
	internal static double bym;

	[FixedAddressValueType]
	internal static double byo;

	[FixedAddressValueType]
	internal static double byq;

	[FixedAddressValueType]
	internal static double bys;

	[FixedAddressValueType]
	internal static double bzb;

	[FixedAddressValueType]
	internal static double bzd;

	[FixedAddressValueType]
	internal static double bzf;

	[FixedAddressValueType]
	internal static double bzh;

	[FixedAddressValueType]
	internal static double bzj;

	[FixedAddressValueType]
	internal static double bzl;

	[FixedAddressValueType]
	internal static double bzn;

	[FixedAddressValueType]
	internal static double bzp;

	[FixedAddressValueType]
	internal static double bzr;

	[FixedAddressValueType]
	internal static double bzt;

	[FixedAddressValueType]
	internal static double bzv;

	[FixedAddressValueType]
	internal static double bzx;

	[FixedAddressValueType]
	internal static double bzz;

	[FixedAddressValueType]
	internal static double cab;

	[FixedAddressValueType]
	internal static double cad;

	[FixedAddressValueType]
	internal static double caf;

	[FixedAddressValueType]
	internal static double cah;

	[FixedAddressValueType]
	internal static double caj;

	[FixedAddressValueType]
	internal static double cal;

	[FixedAddressValueType]
	internal static double can;

	[FixedAddressValueType]
	internal static double cap;

	[FixedAddressValueType]
	internal static double car;

	[FixedAddressValueType]
	internal static double cat;

	[FixedAddressValueType]
	internal static double cav;

	[FixedAddressValueType]
	internal static double cby;

	[FixedAddressValueType]
	internal static double cca;

	[FixedAddressValueType]
	internal static double ccc;

	[FixedAddressValueType]
	internal static double cce;

	[FixedAddressValueType]
	internal static double ccg;

	[FixedAddressValueType]
	internal static double cci;

	[FixedAddressValueType]
	internal static double cck;

	[FixedAddressValueType]
	internal static double ccm;

	[FixedAddressValueType]
	internal static double cco;

	[FixedAddressValueType]
	internal static double ccq;

	[FixedAddressValueType]
	internal static double ccs;

	[FixedAddressValueType]
	internal static double ccu;

	[FixedAddressValueType]
	internal static double ccw;

	[FixedAddressValueType]
	internal static double ccy;

	[FixedAddressValueType]
	internal static double cda;

	[FixedAddressValueType]
	internal static double cdc;

	[FixedAddressValueType]
	internal static double cfd;

	[FixedAddressValueType]
	internal static double cff;

	[FixedAddressValueType]
	internal static o.md cfh;

	[FixedAddressValueType]
	internal static double cfj;

	[FixedAddressValueType]
	internal static double cfl;

	[FixedAddressValueType]
	internal static double cfn;

	[FixedAddressValueType]
	internal static double cfp;

	[FixedAddressValueType]
	internal static double cfr;

	[FixedAddressValueType]
	internal static double cft;

	[FixedAddressValueType]
	internal static double cfv;

	[FixedAddressValueType]
	internal static double cfx;

	[FixedAddressValueType]
	internal static double cfz;

	[FixedAddressValueType]
	internal static double cgb;

	[FixedAddressValueType]
	internal static double cgd;

	[FixedAddressValueType]
	internal static double cgf;

	[FixedAddressValueType]
	internal static double cgh;

	[FixedAddressValueType]
	internal static double cgj;

	[FixedAddressValueType]
	internal static double cgl;

	[FixedAddressValueType]
	internal static double cgn;

	[FixedAddressValueType]
	internal static o.aau cgp;

	[FixedAddressValueType]
	internal static o.aav cgr;

	[FixedAddressValueType]
	internal static o.aaw cgs;

	/// <summary>
	/// cgt, cgu and chc all use the struct type static_tree_desc_s. With no initializer here, each
	/// starts zero-filled until code assigns it.
	/// </summary>
	[FixedAddressValueType]
	internal static static_tree_desc_s cgt;

	[FixedAddressValueType]
	internal static static_tree_desc_s cgu;

	[FixedAddressValueType]
	internal static o.aax cgv;

	/// <summary>
	/// A struct value with no initializer here, zero-filled at start like the fields around it.
	/// </summary>
	[FixedAddressValueType]
	internal static o.aay _dist_code;

	[FixedAddressValueType]
	internal static o.aaz cgy;

	[FixedAddressValueType]
	internal static o.aba chb;

	[FixedAddressValueType]
	internal static static_tree_desc_s chc;

	/// <summary>
	/// chd shares the type o.aba with chb, and chj shares the type o.aaz with cgy; each is still
	/// separate storage.
	/// </summary>
	[FixedAddressValueType]
	internal static o.aba chd;

	[FixedAddressValueType]
	internal static o.abb _length_code;

	[FixedAddressValueType]
	internal static o.aaz chj;

	[FixedAddressValueType]
	internal static double cja;

	[FixedAddressValueType]
	internal static double cjc;

	[FixedAddressValueType]
	internal static double cjg;

	[FixedAddressValueType]
	internal static double cji;

	[FixedAddressValueType]
	internal static double cjk;

	[FixedAddressValueType]
	internal static double cjm;

	[FixedAddressValueType]
	internal static double cjo;

	[FixedAddressValueType]
	internal static double cjq;

	[FixedAddressValueType]
	internal static double cjs;

	[FixedAddressValueType]
	internal static double cju;

	[FixedAddressValueType]
	internal static double cma;

	[FixedAddressValueType]
	internal static double cmc;

	/// <summary>
	/// A struct-typed static. Its fixed address lets native code keep a pointer into it as long as
	/// the domain lives.
	/// </summary>
	[FixedAddressValueType]
	internal static o.afg z_errmsg;

	[FixedAddressValueType]
	internal static int cmp;

	[FixedAddressValueType]
	internal static double cms;

	/// <summary>
	/// cmu, cnb, cng and cnj are four separate statics of the type aa.Progress.State, and each
	/// starts at that type's default value.
	/// </summary>
	[FixedAddressValueType]
	internal static aa.Progress.State cmu;

	[FixedAddressValueType]
	internal static double cmw;

	/// <summary>
	/// Starts false until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static bool cmx;

	[FixedAddressValueType]
	internal static aa.Progress.State cnb;

	[FixedAddressValueType]
	internal static int cnd;

	[FixedAddressValueType]
	internal static aa.Progress.State cng;

	[FixedAddressValueType]
	internal static aa.Progress.State cnj;

	/// <summary>
	/// A count kept beside the two function-pointer fields below. It starts at 0.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static aa.afl cnl;

	/// <summary>
	/// Together with __onexitend_app_domain, this marks the two ends of storage for parameterless
	/// void function pointers. Both start null, and entries can be called straight through the
	/// delegate* type without marshaling.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Holds a struct value, not a pointer. Code that links nodes to it uses its address, which the
	/// fixed placement keeps valid.
	/// </summary>
	[FixedAddressValueType]
	internal static __type_info_node __type_info_root_node;
}
