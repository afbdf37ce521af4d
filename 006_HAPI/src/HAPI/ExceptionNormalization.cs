using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown during normalization in propagation in a junction tree that
				is not globally consistent.
				@see ExceptionIxsazo */
	[Guid("16a3c52c-3206-93c8-3095-7b9c342fc82c")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionNormalization : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.NORMALIZATION. The text is that status's
		/// description and message joined by ": ".
		/// </summary>
		internal ExceptionNormalization() :
			base( Status.NORMALIZATION ) {}
		internal ExceptionNormalization(String message) : base ( message ) {}
	}
}
