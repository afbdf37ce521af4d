/*
 * A list of Node that COM clients reach through HVBA.INodeList. It can be filled from a native
 * list pointer by reading elements at consecutive zero-based indices until a null comes back. It
 * can also hand its nodes' hhh8016 handles to native calls such as the HModel constructor.
 */
#pragma warning disable 1591

namespace HAPI {

	using System;
	using System.Runtime.InteropServices;

	///
	/// @implements public List$≤$$node$, HVBA.INodeList>
	///
	/// A list of $node$.
	///
	///
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComDefaultInterface(typeof(HVBA.INodeList)), System.Runtime.InteropServices.Guid("3f9988b6-cee6-159a-25e8-9a28363da4f7")]
	public class NodeList : System.Collections.Generic.List<Node>, HVBA.INodeList
	{
		internal NodeList():base() {
		}

		internal unsafe NodeList(void* listPointer)
		{
			ExceptionIxsazo.ThrowIfNull(listPointer);

			void* nodePointer;
			uint i;

			// Indices 0, 1, 2, ... are read in turn, so with three elements the read at index 3
			// returns null and the list holds three nodes.
			for(nodePointer = hhh9526.hhh11629.hhh7005(listPointer, 0), i = 1; nodePointer != null;
				nodePointer = hhh9526.hhh11629.hhh7005(listPointer, (int)(i)), i++) {
				Add(Node.hhh7856(nodePointer));
			}
		}

		internal unsafe System.Collections.Generic.List<hhh10935.hhh13856> hhh12847()
		{
			System.Collections.Generic.List<hhh10935.hhh13856> handles;

			/* Create new list containing the handles of all the nodes */
			handles = new System.Collections.Generic.List<hhh10935.hhh13856>();

			foreach(Node elem in this) {
				elem.hhh5947();
				// Handles keep the list's order.
				handles.Add(elem.hhh8016);
			}

			return handles;
		}

		///
		/// @implements HVBA.INodeList$.$GetEnumerator
		///
		/// Returns an enumerator that goes trough this $nodelist$.
		///
		///
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Casting boxes the base List enumerator so COM clients get a non-generic IEnumerator.
			return (System.Collections.IEnumerator)base.GetEnumerator();
		}

		#region HVBA.INodeList Members

		Node HVBA.INodeList.this[int index] {
			get {
				Node node = this[index];
				return node;
			}
			set {
				this[index] = value;
			}
		}

		int HVBA.INodeList.IndexOf(Node item, int index) {
			int result = this.IndexOf(item, index);
			return result;
		}

		int HVBA.INodeList.IndexOf(Node item, int index, int count) {
			int result = this.IndexOf(item, index, count);
			return result;
		}

		void HVBA.INodeList.Reverse() {
			this.Reverse();
		}

		#endregion
	}
}
