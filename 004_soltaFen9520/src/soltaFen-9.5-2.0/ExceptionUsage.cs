/*
 * Usage error exception: one constructor passes the usage error code to the base, the other a
 * caller's message.
 */
using System.Runtime.InteropServices;
using HVAIL;

namespace HAPI
{
	[GuidAttribute("b0993eb2-934f-f5ad-f66f-408129a24ce4")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExceptionUsage : ExceptionIxsazo
	{
		internal ExceptionUsage() : base(HTypes.ErrorCode.H_EXCEPTION_USAGE)
		{
		}

		internal ExceptionUsage(string message) : base(message)
		{
		}
	}
}
