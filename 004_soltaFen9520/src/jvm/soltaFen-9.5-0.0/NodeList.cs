/*
 * Holds Node objects in a List<Node> and exposes them to COM through HVBA.INodeList, since
 * ClassInterfaceType.None leaves that default interface as the only COM view. A list can be filled
 * by indexed reads of a pointer-based source until the first null. It can also produce the hhh8016
 * value of every node for hhh9526.hhh11629 calls, as HModel's sub-model constructor uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace HAPI {
    /**
     * Implements a list of nodes. My be thought of as a ArrayList.
     */
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(HVBA.INodeList))]
    [System.Runtime.InteropServices.Guid("366902e4-06b9-e01c-50bc-7ee8598e9281")]
    public class NodeList
            : List<Node>, HVBA.INodeList {
        internal NodeList() {
        }

        internal unsafe NodeList(void* cppList) {
            ExceptionIxsazo.ThrowIfNull(cppList);

            // Reads entries by position from 0 upward, and the first null ends the loop. For
            // example, entries A, B, null yield a two-node list, and a null first entry yields an
            // empty list.
            void* cppPtr = hhh9526.hhh11629.hhh7005(cppList, 0);

            for (int i = 1; cppPtr != null; i += 1) {
                Add(Node.hhh7856(cppPtr));
                cppPtr = hhh9526.hhh11629.hhh7005(cppList, i);
            }
        }

        internal unsafe List<hhh10935.hhh13856> GetHandles() {
            List<hhh10935.hhh13856> handles = new List<hhh10935.hhh13856>();

            foreach (Node node in this) {
                // Called for each node before its hhh8016 is read, so an exception here stops the
                // loop before that node's value is added.
                node.hhh5947();
                handles.Add(node.hhh8016);
            }

            return handles;
        }

        public new System.Collections.IEnumerator GetEnumerator() {
            return (System.Collections.IEnumerator)base.GetEnumerator();
        }

        /**
         * Indexer for getting/setting nodes.  <p> get:  Returns the indexed Node. <p> set:  Sets the indexed Node.
         * @seealso #IndexOf(Node)
         * @seealso #Contains(Node)
         */
        Node HVBA.INodeList.this[int index] {
            get { return this[index]; }
            set { this[index] = value; }
        }

        /*
         * 搜索列表中从指定索引开始的给定节点并返回节点的索引。
         */
        int HVBA.INodeList.IndexOf(Node node, int start) {
            return IndexOf(node, start);
        }

        /*
         * 从指定的开始索引开始搜索指定的节点。搜索仅查看指定范围内的列表。
         */
        int HVBA.INodeList.IndexOf(Node node, int start, int end) {
            return IndexOf(node, start, end);
        }

        /*
         * 反转列表的顺序，使列表中的第一个节点成为最后一个节点，列表中的下一个节点成为倒数第二个节点，依此类推。
         */
        void HVBA.INodeList.Reverse() {
            Reverse();
        }
    }
}
