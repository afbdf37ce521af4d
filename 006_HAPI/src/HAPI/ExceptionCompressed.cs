using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown on an attempt to compress a compressed domain.

				Typically thrown on an attempt to compile a compressed domain or
				propagation in an already compressed domain.

				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("86668edc-3acf-6c27-549a-6e5105f602f7")]
	public class ExceptionCompressed : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.COMPRESSED. The text is that status's description
		/// and message joined by ": ".
		/// </summary>
		internal ExceptionCompressed() :
			base( Status.COMPRESSED ) {}
		internal ExceptionCompressed(String message) : base ( message ) {}
	}
}
