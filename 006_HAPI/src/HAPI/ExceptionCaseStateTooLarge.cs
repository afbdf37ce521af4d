using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown if a value is needed for a case state number, but it is too
				large to be stored in a 'double' variable.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("6dce7a7e-ce68-8489-7021-9e975e01afe1")]
	public class ExceptionCaseStateTooLarge : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.CASE_STATE_TOO_LARGE. The text comes from that
		/// status's description and message.
		/// </summary>
		internal ExceptionCaseStateTooLarge() :
			base( Status.CASE_STATE_TOO_LARGE ) {}
		internal ExceptionCaseStateTooLarge(String message) : base ( message ) {}
	}
}
