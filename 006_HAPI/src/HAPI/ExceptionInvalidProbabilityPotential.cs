using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if an invalid potential is given as an input for a domain or
				if compilation does not yield a consistent domain.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("73b2d0f2-8c56-70f8-47a7-25653f92b5cb")]
	public class ExceptionInvalidProbabilityPotential : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INVALID_PROBABILITY_POTENTIAL. The text is that
		/// status's description and message joined by ": ".
		/// </summary>
		internal ExceptionInvalidProbabilityPotential() :
			base( Status.INVALID_PROBABILITY_POTENTIAL ) {}
		internal ExceptionInvalidProbabilityPotential(String message) : base ( message ) {}
	}
}
