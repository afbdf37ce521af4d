using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if invalid evidence is given.
				@see ExceptionIxsazo */
	[Guid("ef6c88e6-6395-b826-7ef7-48fb3041d3cc")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionInvalidEvidence : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INVALID_EVIDENCE. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionInvalidEvidence() :
			base( Status.INVALID_EVIDENCE ) {}
		internal ExceptionInvalidEvidence(String message) : base ( message ) {}
	}
}
