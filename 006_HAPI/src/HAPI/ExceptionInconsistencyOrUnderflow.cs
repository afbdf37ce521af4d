using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown on attempts to retract impossible evidence.  This
				exception may also be thrown if (almost) inconsistent evidence is entered
				(i.e., evidence is entered that has probability close to 0 given the previous
				evidence).
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("9ad63313-43b5-35a1-1b1c-b963e46424fd")]
	public class ExceptionInconsistencyOrUnderflow : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INCONSISTENCY_OR_UNDERFLOW. The text comes from
		/// that status's description and message.
		/// </summary>
		internal ExceptionInconsistencyOrUnderflow() :
			base( Status.INCONSISTENCY_OR_UNDERFLOW ) {}
		/// <summary>
		/// Caller-supplied text skips the status lookup.
		/// </summary>
		internal ExceptionInconsistencyOrUnderflow(String message) : base ( message ) {}
	}
}
