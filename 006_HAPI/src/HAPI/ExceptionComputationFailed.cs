using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI{ 
	/** Exception thrown if an internal error occurs in domain decompilation or
				deletion of compression links.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("3fd554c4-d3ab-b9ac-3817-401acc75ab1b")]
	public class ExceptionComputationFailed : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.COMPUTATION_FAILED. The text comes from that
		/// status's description and message.
		/// </summary>
		internal ExceptionComputationFailed() :
			base( Status.COMPUTATION_FAILED ) {}
		internal ExceptionComputationFailed(String message) : base ( message ) {}
	}
}
