/*
 * Boolean-subtype decision node, with the same three constructors as the chance variant. Both
 * public ones pass the boolean subtype to the base.
 */
using hcs_CSCallback;

namespace HAPI{
    public class BooleanDDNode : DiscreteDecisionNode{

        public BooleanDDNode(NetworkModel belongsTo) : base(belongsTo, hcs_HType.h_node_subtype_t.h_subtype_boolean){
        }

	    public BooleanDDNode(DiscreteNode node) : base(node.hcs_hobject, hcs_HType.h_node_subtype_t.h_subtype_boolean){
    	}
		
	    internal unsafe BooleanDDNode(void* hcs_nodePtr) : base(hcs_nodePtr){
        }
    }
}
