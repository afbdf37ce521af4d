using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if the access key has expired.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("4a895929-c58d-5155-4683-dad3b3bd54cf")]
	public class ExceptionExpiredLicense : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.EXPIRED_LICENSE. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionExpiredLicense() :
			base( Status.EXPIRED_LICENSE ) {}
		internal ExceptionExpiredLicense(String message) : base ( message ) {}
	}
}
