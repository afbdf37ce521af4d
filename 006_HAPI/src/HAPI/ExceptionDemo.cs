using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 

	/** Exception thrown if a normal operation is attempted in demo mode.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("2c6f4eab-36e0-a91f-8aa9-e968aa8f33b8")]
	public class ExceptionDemo : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.DEMO. The text comes from that status's tables.
		/// </summary>
		internal ExceptionDemo() :
			base( Status.DEMO ) {}
		internal ExceptionDemo(String message) : base ( message ) {}
	}
}
