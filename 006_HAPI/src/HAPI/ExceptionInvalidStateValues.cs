using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown if the values specified for the states of a node are invalid.
				@see ExceptionIxsazo */
	[Guid("0178d8c8-db8f-cea9-095f-65db0384dd15")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionInvalidStateValues : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INVALID_STATE_VALUES. The text comes from that
		/// status's description and message.
		/// </summary>
		internal ExceptionInvalidStateValues() :
			base( Status.INVALID_STATE_VALUES ) {}
		internal ExceptionInvalidStateValues(String message) : base ( message ) {}
	}
}
