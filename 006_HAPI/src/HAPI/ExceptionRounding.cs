using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 

	/** Exception thrown on an attempt to round a knowledge to a data length that is 
		greater than the precision that is used when the knowledge base is stored.
				@see ExceptionIxsazo */

	[Guid("47afaec3-198e-ace2-6674-48644268a80a")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionRounding : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.ROUNDING. The text comes from that status's
		/// description and message.
		/// </summary>
		internal ExceptionRounding() :
			base( Status.ROUNDING ) {}
		internal ExceptionRounding(String message) : base ( message ) {}
	}
}
