/*
 * Zero-variance exception: one constructor hands the base its zero-variance error code, the other
 * a caller's message text.
 */
using System.Runtime.InteropServices;
using HVAIL;

namespace HAPI
{
	[GuidAttribute("1273ddf8-218b-7f3b-e603-ffa18a133e43")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionZeroVariance : ExceptionIxsazo
	{
		internal ExceptionZeroVariance() : base(HTypes.ErrorCode.H_EXCEPTION_ZERO_VARIANCE)
		{
		}

		internal ExceptionZeroVariance(string message) : base(message)
		{
		}
	}
}
