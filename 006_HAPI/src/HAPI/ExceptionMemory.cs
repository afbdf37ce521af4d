using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown on attempt to allocate memory failed.
				@see ExceptionIxsazo */

	[Guid("7d95d715-e158-5d02-79bd-ae46b7717e6b")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionMemory : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.MEMORY. The text comes from that status's tables.
		/// </summary>
		internal ExceptionMemory() :
			base( Status.MEMORY ) {}
		internal ExceptionMemory(String message) : base ( message ) {}
	}
}
