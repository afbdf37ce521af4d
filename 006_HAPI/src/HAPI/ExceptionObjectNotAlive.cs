using System;
using System.Runtime.InteropServices;

namespace HAPI { 

	/** An exception type for cases when a function takes an object in argument and
		the object is not alive. An exception may also be thrown when a function takes
		an object as dependent and the object has to be modified, but the object 
		is not alive. 
		
		@see ExceptionIxsazo */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("bebbd649-cff8-4344-c1ef-05d0f5c8a1a2")]
	public class ExceptionObjectNotAlive : ExceptionIxsazo {
		/// <summary>
		/// No Status case in ThrowException maps here. The text is the fixed
		/// ErrorStrings.ObjectNotAlive value, not a status lookup.
		/// </summary>
		internal ExceptionObjectNotAlive() :
			base( ErrorStrings.ObjectNotAlive ) {}
		internal ExceptionObjectNotAlive(String message) : base ( message ) {}
	}
}
