using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 

	/** Exception thrown if an input contains erroneous syntax.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("9cf3e163-deb7-357d-1205-8294f05d9cf6")]
	public class ExceptionSyntax : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.SYNTAX. The text comes from that status's tables.
		/// </summary>
		internal ExceptionSyntax() :
			base( Status.SYNTAX ) {}
		internal ExceptionSyntax(String message) : base ( message ) {}
	}
}
