using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 

	/** Exception thrown if an unrecognized knowledge base version is given.
				@see ExceptionIxsazo */
	[Guid("e9b51610-e2c1-4eec-c102-2fe52bf011fe")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionBadKBVersion : ExceptionIxsazo 
	{
		/// <summary>
		/// ThrowException builds this for Status.BAD_KB_VERSION. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionBadKBVersion() :
			base( Status.BAD_KB_VERSION ) {}
		internal ExceptionBadKBVersion(String message) : base ( message ) {}
	}
}
