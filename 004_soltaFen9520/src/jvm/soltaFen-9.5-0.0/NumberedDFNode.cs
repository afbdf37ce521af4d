/*
 * A DiscreteFunctionNode that also implements NumericDiscreteNode. Unlike the chance and decision
 * variants, the node-based constructor takes a DiscreteFunctionNode and passes its hhh8016 with
 * hhh10935.hhh9916.hhh9736.hhh5851 to the base. The numeric methods follow the same pattern:
 * this.hhh5947() and the arguments go to hhh9526.hhh11629, and the outcome is checked by
 * ExceptionIxsazo.
 */
using System;

namespace HAPI
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("d4e74f6c-b8fe-0af0-6002-0af74cdd6aad")]
	public class NumberedDFNode : DiscreteFunctionNode, NumericDiscreteNode
	{
		internal NumberedDFNode(NetworkModel belongsTo) : base(belongsTo, hhh10935.hhh9916.hhh9736.hhh5851)
		{
		}


		internal NumberedDFNode(DiscreteFunctionNode node) : base(node.hhh8016, hhh10935.hhh9916.hhh9736.hhh5851)
		{
		}


		internal unsafe NumberedDFNode(void* cppPointer):base(cppPointer)
		{
		}
        
		public unsafe int GetStateIndex(double value)
		{
			int stateIndex = hhh9526.hhh11629.hhh14242(this.hhh5947(), value);
			ExceptionIxsazo.ThrowIfUnderZero(stateIndex);
			return stateIndex;
		}

		
		public unsafe double GetStateValue(int s) {
			// Index s is passed through hhh13784.prune first, and a result below zero goes to
			// ThrowIfUnderZero instead of being returned unchecked.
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
