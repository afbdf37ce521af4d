using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if numerical integration fails due to the
				density being too small (almost 0).
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("2246f22c-b767-596f-d8d0-8b6dbf125502")]
	public class ExceptionLowDensity : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.LOW_DENSITY. The text comes from that status's
		/// description and message.
		/// </summary>
		internal ExceptionLowDensity() :
			base( Status.LOW_DENSITY ) {}
		internal ExceptionLowDensity(String message) : base ( message ) {}
	}
}
