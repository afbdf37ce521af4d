using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown on attempt to create domain with LIMIDs and continuous
				variables.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("43afe4df-fa7a-2f88-65e5-288130515e8f")]
	public class ExceptionCGLIMIDsNotSupported : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.CGLIM_IDS_NOT_SUPPORTED. The text comes from that
		/// status's description and message.
		/// </summary>
		internal ExceptionCGLIMIDsNotSupported() :
			base( Status.CGLIM_IDS_NOT_SUPPORTED ) {}
		internal ExceptionCGLIMIDsNotSupported(String message) : base ( message ) {}
	}
}
