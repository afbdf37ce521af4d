using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown on operating system IO problems (e.g. "out
				of disk" or "file not found").
				@see ExceptionIxsazo */
	[Guid("ad9704f3-56e8-dbc6-7218-bd911117ffb5")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionIO : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.IO. The text comes from that status's description
		/// and message.
		/// </summary>
		internal ExceptionIO() :
			base( Status.IO ) {}
		internal ExceptionIO(String message) : base ( message ) {}
	}
}
