/*
 * Boolean-subtype chance node. It can make a new node in a model, retype an existing discrete
 * node, or wrap a native pointer.
 */
using hcs_CSCallback;

namespace HAPI{
    public class BooleanDCNode : DiscreteChanceNode{

        public BooleanDCNode(NetworkModel belongsTo) : base(belongsTo, hcs_HType.h_node_subtype_t.h_subtype_boolean){
        }

	    public BooleanDCNode(DiscreteNode node) : base(node.hcs_hobject, hcs_HType.h_node_subtype_t.h_subtype_boolean){
    	}

        internal unsafe BooleanDCNode(void* hcs_nodePtr) : base(hcs_nodePtr){
        }
   }
}
