using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown division by zero is attempted.
				The divisor is in particular zero during normalization in propagation in a
				junction tree that is not globally consistent.
				@see ExceptionIxsazo */
	[Guid("94baf75d-0158-2cf9-0147-5497c40bc10b")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionDivisionByZero : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.DIVISION_BY_ZERO. The text is that status's
		/// description and message joined by ": ".
		/// </summary>
		internal ExceptionDivisionByZero() :
			base( Status.DIVISION_BY_ZERO ) {}
		internal ExceptionDivisionByZero(String message) : base ( message ) {}
	}
}
