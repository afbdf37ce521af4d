using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 

	/** Exception thrown if no equilibrium can be found.
				@see ExceptionIxsazo */
	[Guid("4994e478-7d36-0921-ce19-171e996038dc")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionNoEquilibrium : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.NO_EQUILIBRIUM. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionNoEquilibrium() :
			base( Status.NO_EQUILIBRIUM ) {}
		internal ExceptionNoEquilibrium(String message) : base ( message ) {}
	}
}
