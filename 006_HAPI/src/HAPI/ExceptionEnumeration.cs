using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if exact enumeration of histories is attempted.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("8ad05149-a775-963a-62bd-1d2bb563e49c")]
	public class ExceptionEnumeration : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.ENUMERATION. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionEnumeration() :
			base( Status.ENUMERATION ) {}
		internal ExceptionEnumeration(String message) : base ( message ) {}
	}
}
