/*
 * A DiscreteChanceNode that also implements NumericDiscreteNode. Every constructor defers to the
 * base, and the first two pass hhh10935.hhh9916.hhh9736.hhh5851 as the extra argument. Each
 * numeric method passes the result of this.hhh5947() and its own arguments to a hhh9526.hhh11629
 * call, then hands the result or status to ExceptionIxsazo before returning.
 */
using System;

namespace HAPI
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("0310680c-9feb-aba8-aad6-65df56da50b6")]
	public class NumberedDCNode : DiscreteChanceNode, NumericDiscreteNode
	{
		internal NumberedDCNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh5851)
		{
		}


		internal NumberedDCNode(DiscreteNode node) : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh5851)
		{
		}


		internal unsafe NumberedDCNode(void* cppPointer):base(cppPointer)
		{
		}
		public unsafe int GetStateIndex(double value)
		{
			int stateIndex = hhh9526.hhh11629.hhh14242(this.hhh5947(), value);
			ExceptionIxsazo.ThrowIfUnderZero(stateIndex);
			return stateIndex;
		}

		
		public unsafe double GetStateValue(int s)
		{
			// The state index goes through hhh13784.prune before the call, the same treatment
			// index arguments get in HModel.
			double stateValue = hhh9526.hhh11629.hhh14471(this.hhh5947(), hhh13784.prune(s));
			ExceptionIxsazo.ThrowIfUnderZero(stateValue);
			return stateValue;
		}

		
		public unsafe void SetStateValue(int s, double v)
		{
			ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12949(this.hhh5947(), hhh13784.prune(s), v));
		}

		
		public unsafe double GetQuantile(double probability)
		{
			double quantile = hhh9526.hhh11629.hhh13223(this.hhh5947(), probability);
			ExceptionIxsazo.ThrowIfUnderZero(quantile);
			return quantile;
		}
	}
}
