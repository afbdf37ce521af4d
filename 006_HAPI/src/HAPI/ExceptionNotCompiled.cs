using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if listed deferred items are used for a domain which has not been compiled.
				In particular exact domain decompilation is deferred until compile.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("23ed97d8-3066-0577-5ec7-61548102dfc4")]
	public class ExceptionNotCompiled : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.NOT_COMPILED. The text is that status's
		/// description and message joined by ": ".
		/// </summary>
		internal ExceptionNotCompiled() :
			base( Status.NOT_COMPILED ) {}
		internal ExceptionNotCompiled(String message) : base ( message ) {}
	}
}
