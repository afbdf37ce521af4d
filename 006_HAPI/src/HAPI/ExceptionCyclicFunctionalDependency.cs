using System;
using System.Runtime.InteropServices;
using NativeApi.Types;

namespace HAPI{ 
	/** Exception thrown on attempts to create a cycle
				of functional dependencies.
				@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("e261bdad-299a-7ec7-6cf6-d00a6c76b36b")]
	public class ExceptionCyclicFunctionalDependency : ExceptionIxsazo {
		/// <summary>
		/// ThrowException builds this for Status.CYCLIC_FUNCTIONAL_DEPENDENCY. The text comes from
		/// that status's description and message.
		/// </summary>
		internal ExceptionCyclicFunctionalDependency() :
			base( Status.CYCLIC_FUNCTIONAL_DEPENDENCY ) {}
		internal ExceptionCyclicFunctionalDependency(String message) : base ( message ) {}
	}
}
