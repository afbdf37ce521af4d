using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI {
	/** Exception thrown if erroneous input is entered while parsing expressions.
				The exception is not thrown if the expression is valid but not appropriate as a
				table function.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("97f013d1-881b-3c56-c60a-a4b2271cd1e9")]
	public class ExceptionParse : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.PARSE. The text is that status's description and
		/// message joined by ": ".
		/// </summary>
		internal ExceptionParse() :
			base( Status.PARSE ) {}
		internal ExceptionParse(String message) : base ( message ) {}
	}
}
