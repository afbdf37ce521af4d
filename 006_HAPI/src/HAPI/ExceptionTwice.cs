using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown on attempts to register the same listener twice, create an
				existing <a href="Node.html">Node</a>, delete a remaining, or similar.
				@see ExceptionIxsazo */
	[Guid("e6602550-7eaf-5241-d0aa-ba8f32a489da")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionTwice : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.TWICE. The text is that status's description and
		/// message joined by ": ".
		/// </summary>
		internal ExceptionTwice() :
			base( Status.TWICE ) {}
		internal ExceptionTwice(String message) : base ( message ) {}
	}
}
