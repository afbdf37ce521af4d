using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown if attempt to retrieve information that is simply not
				available.
				@see ExceptionIxsazo */

	[Guid("8ef0e884-9d82-fac6-bd6d-b869cb644ff7")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionNoValue : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.NO_VALUE. The text comes from that status's
		/// description and message.
		/// </summary>
		internal ExceptionNoValue() :
			base( Status.NO_VALUE ) {}
		internal ExceptionNoValue(String message) : base ( message ) {}
	}
}
