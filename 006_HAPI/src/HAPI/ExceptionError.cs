using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 

	/** Exception thrown if an internal error occurs in Ixsazo API.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("7b080e35-04c9-c509-5c95-a4dfaf3279f7")]
	public class ExceptionError : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.ERROR. The text comes from that status's tables.
		/// </summary>
		internal ExceptionError() :
			base( Status.ERROR ) {}
		internal ExceptionError(String message) : base ( message ) {}
	}
}
