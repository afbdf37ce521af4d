using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if an attempt is made to retract just entered evidence.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("27ef55df-96c2-28f7-e6c1-0bc5d5654f30")]
	public class ExceptionFastRetraction : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.FAST_RETRACTION. The text comes from that status's
		/// description and message.
		/// </summary>
		internal ExceptionFastRetraction() :
			base( Status.FAST_RETRACTION ) {}
		internal ExceptionFastRetraction(String message) : base ( message ) {}
	}
}
