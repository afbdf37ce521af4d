using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown on attempts to create a directed cycle in
				a <A href="Network.html">Network</A>.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("a55d2e59-bb19-ff32-f972-5f0ad6264c23")]
	public class ExceptionCyclicNetwork : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.CYCLIC_NETWORK. The text comes from the status
		/// description and message.
		/// </summary>
		internal ExceptionCyclicNetwork() :
			base( Status.CYCLIC_NETWORK ) {}
		internal ExceptionCyclicNetwork(String message) : base ( message ) {}
	}
}
