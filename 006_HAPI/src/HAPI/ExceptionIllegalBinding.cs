using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown on attempt to bind a node to a frame with no instance nodes.

				This exception relates to networks based on classes. Some network fragments
				will be invalid, if stored in a file, and
				thereby also cannot be expanded (because no network can be created). Such
				fragments cannot be used when building network by associating a fragment to a
				frame.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("ac3de337-d9d1-0db1-3280-5559c4fdd12d")]
	public class ExceptionIllegalBinding : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.ILLEGAL_BINDING. The text is that status's
		/// description and message joined by ": ".
		/// </summary>
		internal ExceptionIllegalBinding() :
			base( Status.ILLEGAL_BINDING ) {}
		/// <summary>
		/// Caller-supplied text skips the status lookup; the base still sets HVBA.LastError.
		/// </summary>
		internal ExceptionIllegalBinding(String message) : base ( message ) {}
	}
}
