using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown on attempts to change a <a href="Node.html">Node</a> name
				into an invalid name.
				@see ExceptionIxsazo */
	[Guid("c1c7af38-59ae-1f2a-4e56-e9ebcde69406")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionInvalidName : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INVALID_NAME. The text comes from that status's
		/// description and message.
		/// </summary>
		internal ExceptionInvalidName() :
			base( Status.INVALID_NAME ) {}
		internal ExceptionInvalidName(String message) : base ( message ) {}
	}
}
