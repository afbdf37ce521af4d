/*
 * An expression leaf that refers to a node. ToCExpression builds the native node expression from
 * the node's current native handle.
 */
using ixsazo_net;

namespace HAPI
{
    // NodeExpression member functions:
    public class NodeExpression : Expression
    {
        internal Node n = null;

        public NodeExpression(Node node)
        {
            // A null node is rejected, so n is set for every instance made through this
            // constructor.
            ExceptionIxsazo.ThrowArgumentIsNull(node);
            n = node;
        }

        public Node GetNode()
        {
            Node retVal = n;
            return retVal;
        }

        public override Expression.Operator GetOperator()
        {
            Expression.Operator retVal = Expression.Operator.H_OPERATOR_NODE;
            return retVal;
        }

        internal override unsafe void* ToCExpression()
        {
            // cHandle() throws if the node is no longer alive, so no native expression is created
            // for it.
            void* retVal = domainsPINVOKE.h_node_expression_new(n.cHandle());

            ExceptionIxsazo.ThrowIfNull(retVal);


            return retVal;
        }
    }

}
