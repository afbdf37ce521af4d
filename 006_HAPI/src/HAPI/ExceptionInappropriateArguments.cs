using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI{ 
	/** Exception thrown if inappropriate arguments are used in decompilation or
				exact propagation in non decompilable domains.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("6584af5f-b0b7-e378-b606-a75f84ffd208")]
	public class ExceptionInappropriateArguments : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.INAPPROPRIATE_ARGUMENTS. The text is that status's
		/// description and message joined by ": ".
		/// </summary>
		internal ExceptionInappropriateArguments() :
			base( Status.INAPPROPRIATE_ARGUMENTS ) {}
		internal ExceptionInappropriateArguments(String message) : base ( message ) {}
	}
}
