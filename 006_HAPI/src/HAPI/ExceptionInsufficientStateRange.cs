using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown if a node has too few states or the maximal index of mapping
				is too small to be used with a discretization or a node state.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("2956524f-2b02-ea62-0108-a674ec840d73")]
	public class ExceptionInsufficientStateRange : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INSUFFICIENT_STATE_RANGE. The text is that
		/// status's description and message joined by ": ".
		/// </summary>
		internal ExceptionInsufficientStateRange() :
			base( Status.INSUFFICIENT_STATE_RANGE ) {}
		internal ExceptionInsufficientStateRange(String message) : base ( message ) {}
	}
}
