using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if a chain graph is given as an input for a join tree.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("3c2bc55f-2fb4-e393-9222-6cc7a74bb1eb")]
	public class ExceptionChainGraph : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.CHAIN_GRAPH. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionChainGraph() :
			base( Status.CHAIN_GRAPH ) {}
		internal ExceptionChainGraph(String message) : base ( message ) {}
	}
}
