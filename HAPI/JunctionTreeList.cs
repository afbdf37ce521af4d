using System.Collections.Generic;

namespace HAPI
{
    /// <summary>
    /// This class holds junction trees.
    /// ///
    /// <p>Note the following method will modify this list:
    ///   <ul>
    ///     <li><code>Domain.compile</code> for the domains junction trees.
    ///     <li><code>InverseKyBModel.init([domain])</code> for the junction trees generated internally in
    ///     the model.
    /// ///
    /// <seealso cref= Domain.GetJunctionTrees ></seealso>
    /// <seealso cref= JunctionTree ></seealso>
    /// </ul> </p>
    /// </summary>
    public class JunctionTreeList : List<JunctionTree>, HVBA.IJunctionTreeList {

        /// <summary>
        /// Create an empty junction tree list.
        /// /// </summary>
        public JunctionTreeList() {
        }

        /// <summary>
        /// Walks a native chain of junction trees through h_jt_get_next until it returns null,
        /// adding them in chain order. A null first pointer gives an empty list unless a native
        /// error is pending, in which case it throws.
        /// </summary>
        internal unsafe JunctionTreeList(void *hcs_firstjt) {
            ExceptionIxsazo.ThrowIfNull(hcs_firstjt);
            void* hcs_next = hcs_firstjt;
            while (hcs_next != null) {
                Add(JunctionTree.hcs_Convert(hcs_next));
                hcs_next = hcs_CApi.hcs_C.h_jt_get_next(hcs_next);
            }
        }

        /// <summary>
        /// Returns one handle per junction tree, in the same order as this list.
        /// </summary>
        internal List<hcs_CSCallback.hcs_HObject> hcs_GetJunctionTreeHObjects() {
            List<hcs_CSCallback.hcs_HObject> returnValue = new List<hcs_CSCallback.hcs_HObject>();
            foreach (JunctionTree jt in this) {
                returnValue.Add(jt.hcs_hobject);
            }

            return returnValue;
        }

        JunctionTree HVBA.IJunctionTreeList.this[int index] { get { return this[index]; } set { this[index] = value; } }
        int HVBA.IJunctionTreeList.IndexOf(JunctionTree e, int first) { return IndexOf(e, first); }
        int HVBA.IJunctionTreeList.IndexOf(JunctionTree e, int first, int count) { return IndexOf(e, first, count); }
        void HVBA.IJunctionTreeList.Reverse() { Reverse(); }
        System.Collections.IEnumerator HVBA.IJunctionTreeList.GetEnumerator() { return GetEnumerator(); }
    }
}
