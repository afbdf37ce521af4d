/*
 * Leaf expression referring to a network node, which is checked against null at construction.
 * Converting it to native form wraps the node's native pointer in a new native expression, and the
 * caller must delete it.
 */
using hcs_CApi;

namespace HAPI
{
    public class NodeExpression : Expression
    {
        internal Node n;

        public NodeExpression(Node node)
        {
            ExceptionIxsazo.ThrowArgumentIsNull((object)node);
            this.n = node;
        }

        public Node GetNode()
        {
            return this.n;
        }

        public override Expression.Operator GetOperator() { return Expression.Operator.H_OPERATOR_NODE; }


        internal override unsafe void* hcs_ToNative()
        {
            void* hcs_ptr = hcs_C.h_node_make_expression(this.n.hcs_myPointer());
            ExceptionIxsazo.ThrowIfNull(hcs_ptr);
            return hcs_ptr;
        }
    }
}
