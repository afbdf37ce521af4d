using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if an automatically generated table has too many cases or
				potential entries.
				@see ExceptionIxsazo */
	[Guid("d449075e-1e4d-d028-8d85-e90934d25be8")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionTableTooLarge : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.TABLE_TOO_LARGE. The text comes from that status's
		/// description and message.
		/// </summary>
		internal ExceptionTableTooLarge() :
			base( Status.TABLE_TOO_LARGE ) {}
		internal ExceptionTableTooLarge(String message) : base ( message ) {}
	}
}
