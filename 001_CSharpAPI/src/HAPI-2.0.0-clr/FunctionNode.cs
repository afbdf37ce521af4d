using HapiCore;
using HapiCore.Enums;
using HapiCore.Util;
using HapiNative;

namespace HAPI
{
	/**
	* A function node is used to represent a node with a numeric value.
	* A generating equation has to be specified for a
	* function node.
	* <p>
	* @version HAPI-2.0.0
	*/
	public class FunctionNode : Node {
		/// <summary>
		/// Creates a new native node in belongsTo with the function category and the "other" kind.
		/// </summary>
		public FunctionNode(NetworkModel belongsTo) : base(belongsTo, H_nodeCategory.H_CATEGORY_FUNCTION, H_nodeKind.H_KIND_OTHER, H_nodeSubtype.H_NODE_SUBTYPE_FUNCTION) {
		}

		internal unsafe FunctionNode(void * nodePointer) : base(nodePointer) {
		}

		public override Node.Category GetCategory() {
		  return Node.Category.H_CATEGORY_FUNCTION;
		}
		
		public override Node.Kind GetKind() {
		  return Node.Kind.H_KIND_OTHER;
		}

		/// <summary>
		/// Any double could be a valid value, so an error is detected only through the pending
		/// native error state, checked after the call.
		/// </summary>
		public unsafe double GetValue() {
			double value = Imports.h2get_node_function_value(GetHPointer());
			ExceptionIxsazo.ThrowException();
			return value;
		}

		/// <summary>
		/// A negative result triggers the error check. A negative value with no pending error is
		/// returned.
		/// </summary>
		public unsafe double GetPredictedValue(uint time) {
			double result = Imports.h2get_node_function_predicted_value(GetHPointer(),H_mathAux.prune(time));
			ExceptionIxsazo.ThrowIfUnderZero(result);
			return result;
		}

		public unsafe double GetSampledValue() {
			double value = Imports.h2get_node_function_sampled_value(GetHPointer());
			ExceptionIxsazo.ThrowException();
			return value;
		}
	}
}
