/*
 * A DiscreteDecisionNode that also implements NumericDiscreteNode. The NetworkModel and
 * DiscreteNode constructors pass hhh10935.hhh9916.hhh9736.hhh5851 to the base, the second using
 * node.hhh8016. Every numeric method sends this.hhh5947() plus its arguments to hhh9526.hhh11629,
 * and results below zero are routed through ExceptionIxsazo.ThrowIfUnderZero.
 */
using System;

namespace HAPI
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("87d6090e-b2e8-461b-9345-84522768cc9c")]
	public class NumberedDDNode : DiscreteDecisionNode, NumericDiscreteNode
	{
		internal NumberedDDNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh5851)
		{
		}


		internal NumberedDDNode(DiscreteNode node) : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh5851)
		{
		}


		internal unsafe NumberedDDNode(void* cppPointer):base(cppPointer)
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
			double stateValue = hhh9526.hhh11629.hhh14471(this.hhh5947(), hhh13784.prune(s));
			ExceptionIxsazo.ThrowIfUnderZero(stateValue);
			return stateValue;
		}


		public unsafe void SetStateValue(int s, double v)
		{
			// The index passes through hhh13784.prune, and the call's status goes to
			// ExceptionIxsazo.ThrowException, so nothing is returned on success.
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
