using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI{ 
	/** Exception thrown when an attempt to retract evidence from a node is done after
				incorporation of continuous evidence.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("a2c1acdb-b20e-46c8-0876-5b6dc2b81c9b")]
	public class ExceptionCGEvidenceIncorporated : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.CG_EVIDENCE_INCORPORATED. The text is that
		/// status's description and message joined by ": ".
		/// </summary>
		internal ExceptionCGEvidenceIncorporated() :
			base( Status.CG_EVIDENCE_INCORPORATED ) {}
		internal ExceptionCGEvidenceIncorporated(String message) : base ( message ) {}
	}
}
