using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 

	/** Exception thrown when the size limit for a class is exceeded.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("a302136a-1c49-6296-faf5-b5a0f9316e85")]
	public class ExceptionSizeTooLarge : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.SIZE_TOO_LARGE. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionSizeTooLarge() :
			base( Status.SIZE_TOO_LARGE ) {}
		internal ExceptionSizeTooLarge(String message) : base ( message ) {}
	}
}
