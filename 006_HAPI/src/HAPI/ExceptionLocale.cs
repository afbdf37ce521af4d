using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if locale setting is not supported by operating system.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("b8728034-da93-1979-e3dc-e1551300596c")]
	public class ExceptionLocale : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.LOCALE. The text comes from the status description
		/// and message.
		/// </summary>
		internal ExceptionLocale() :
			base( Status.LOCALE ) {}
		internal ExceptionLocale(String message) : base ( message ) {}
	}
}
