using System;
using System.Runtime.InteropServices;
using NativeApi.Types;


namespace HAPI {

	/** Exception thrown if an incorrect password is provided while
				reading a knowledge base file that has been stored password protected..
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("ed1c7109-23ea-341c-6bb4-f35555c7e18e")]
	public class ExceptionBadKBPassword : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.BAD_KB_PASSWORD. The text comes from that status's
		/// description and message.
		/// </summary>
		internal ExceptionBadKBPassword() :
			base( Status.BAD_KB_PASSWORD ) {}
		internal ExceptionBadKBPassword(String message) : base ( message ) {}
	}
}
