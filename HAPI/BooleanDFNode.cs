/*
 * Boolean function node. Its retyping constructor takes a DiscreteFunctionNode, and both public
 * constructors pass the boolean subtype.
 */
using hcs_CSCallback;

namespace HAPI{
    public class BooleanDFNode : DiscreteFunctionNode{

        public BooleanDFNode(NetworkModel belongsTo) : base(belongsTo, hcs_HType.h_node_subtype_t.h_subtype_boolean){
        }

	    public BooleanDFNode(DiscreteFunctionNode node) : base(node.hcs_hobject, hcs_HType.h_node_subtype_t.h_subtype_boolean){
    	}

	    internal unsafe BooleanDFNode(void* hcs_nodePtr) : base(hcs_nodePtr){
        }
    }
}
