/*
 * Gives the OVERFLOW status its own exception type, which the status switch in ExceptionIxsazo
 * throws.
 */
using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown on arithmetic overflow.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("4c7dc067-11d1-215f-9696-2dae5021db65")]
	public class ExceptionOverflow : ExceptionIxsazo {
		/// <summary>
		/// The message joins the OVERFLOW status description and status text.
		/// </summary>
		internal ExceptionOverflow() :
			base( Status.OVERFLOW ) {}
		/// <summary>
		/// Caller text replaces the status-derived message.
		/// </summary>
		internal ExceptionOverflow(String message) : base ( message ) {}
	}
}
