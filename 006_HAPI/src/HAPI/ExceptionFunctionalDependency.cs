using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI{ 

	/** Exception thrown on an attempt to set node value and/or
				potential in an invalid way.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("d3d9a533-1287-b020-bf2b-a01d316eb753")]
	public class ExceptionFunctionalDependency : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.FUNCTIONAL_DEPENDENCY. The text comes from that
		/// status's description and message.
		/// </summary>
		internal ExceptionFunctionalDependency() :
			base( Status.FUNCTIONAL_DEPENDENCY ) {}
		internal ExceptionFunctionalDependency(String message) : base ( message ) {}
	}
}
