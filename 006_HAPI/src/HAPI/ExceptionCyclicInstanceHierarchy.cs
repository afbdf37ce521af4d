using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown on attempts to create a class hierarchy that has a cycle.

				This exception can also be raised on attempt to expand a network fragment
				and hereby creating a cyclic class hierarchy in the resulting network.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("d9039fd8-2725-016b-162d-8b67f0479e27")]
	public class ExceptionCyclicInstanceHierarchy : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.CYCLIC_INSTANCE_HIERARCHY. The text is that
		/// status's description and message joined by ": ".
		/// </summary>
		internal ExceptionCyclicInstanceHierarchy() :
			base( Status.CYCLIC_INSTANCE_HIERARCHY ) {}
		/// <summary>
		/// Caller-supplied text skips the status lookup.
		/// </summary>
		internal ExceptionCyclicInstanceHierarchy(String message) : base ( message ) {}
	}
}
