using System;
using System.Runtime.InteropServices;

namespace HAPI
{
	/** An exception type for cases when a function takes an object in argument and
		the object is not alive. An exception may also be thrown when a function takes
		an object as dependent and the object has to be modified, but the object 
		is not alive. The second case is an error in cases where the exception type
		is raised. */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("66a8f5ad-03ea-6137-09b9-47d6720295ed")]
	public class ExceptionArgumentNotAlive : ExceptionIxsazo
	{
		/// <summary>
		/// Uses fixed ErrorStrings text rather than a status lookup; in the code shown,
		/// ThrowArgumentNotAlive(true) is where it is thrown.
		/// </summary>
		internal ExceptionArgumentNotAlive() :
			base(ErrorStrings.ArgumentNotAlive)
		{} 
		/// <summary>
		/// Caller-supplied text; the base still sets HVBA.LastError.
		/// </summary>
		internal ExceptionArgumentNotAlive(String message) : base ( message ) {}
	}
}
