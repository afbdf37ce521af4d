using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI { 
	/** Exception thrown if an expression is invalid, because of wrong number and/or value of
				parameters and associated nodes.
				@see ExceptionIxsazo */

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("9cd1e4e7-2fc2-207f-9a87-9a108ab0441e")]
	public class ExceptionInvalidExpression : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INVALID_EXPRESSION. The text comes from that
		/// status's description and message.
		/// </summary>
		internal ExceptionInvalidExpression() :
			base( Status.INVALID_EXPRESSION ) {}
		internal ExceptionInvalidExpression(String message) : base ( message ) {}
	}
}
