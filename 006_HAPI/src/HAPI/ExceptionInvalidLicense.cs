using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 

	/** Exception thrown if an invalid access key is given.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5e8508b5-0640-8f47-3fe4-a04804b946aa")]
	public class ExceptionInvalidLicense : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INVALID_LICENSE. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionInvalidLicense() :
			base( Status.INVALID_LICENSE ) {}
		internal ExceptionInvalidLicense(String message) : base ( message ) {}
	}
}
