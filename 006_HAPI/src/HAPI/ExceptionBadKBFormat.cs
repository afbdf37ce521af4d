using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/**  Exception thrown if a knowledge base has an incorrect format.

				This exception indicates that either a knowledge base file has an
				incorrect syntax, or one of the values entered in a knowledge base violates
				constraints.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5f2ac5a1-d2c1-7316-de3a-968d9f37694d")]
	public class ExceptionBadKBFormat : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.BAD_KB_FORMAT. The text is that status's
		/// description and message joined by ": ".
		/// </summary>
		internal ExceptionBadKBFormat() :
			base( Status.BAD_KB_FORMAT ) {}
		/// <summary>
		/// Caller-supplied text skips the status lookup entirely.
		/// </summary>
		internal ExceptionBadKBFormat(String message) : base ( message ) {}
	}
}
