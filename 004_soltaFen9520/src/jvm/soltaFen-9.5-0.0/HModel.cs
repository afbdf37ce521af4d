using System;

namespace HAPI {
    /**
     * This class represents submodels in ixsazoCOM.
     */
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("335bced2-7d99-a40e-fa4e-3fce434ce3d0")]
    public class HModel {

        /// <summary>
        /// Every native call goes through GetCppPointer, which checks this handle before it hands
        /// out the pointer.
        /// </summary>
        internal hhh10935.hhh13856 handle;

        
        /// <summary>
        /// Throws ExceptionObjectNotAlive once the handle reports the model dead, so no native call
        /// receives the pointer of a deleted model.
        /// </summary>
        internal unsafe void* GetCppPointer() {
            if (!handle.hhh14935()) {
                throw new ExceptionObjectNotAlive();
            }

            return handle.hhh16133();
        }


        /**
         * Checks if the model is alive. A model is dead if it has been deleted.
         * @return true if the model is alive and false if the model is dead.
         */
        public bool IsAlive() {
            return handle.hhh14935();
        }
        

        /// <summary>
        /// Wraps an existing native model. The handle must be assigned first because GetCppPointer
        /// on the next line reads it.
        /// </summary>
        internal unsafe HModel(void* cppPointer) {
            handle = new hhh10935.hhh13856(this, cppPointer);
            hhh9526.hhh11629.hhh16553(this.GetCppPointer(),  hhh10935.hhh13318.hhh11774(handle));
        }
        

        /**
         * Constructs a sub-global model. The parameter modelNodes specifies the set of nodes in the global model to
         * be included in the sub-global model. Any link between any pair of nodes in modelNodes that also exists in the
         * global model is included in the sub-global model. Node titles are preserved in the sub-global model; when
         * a global model node is cloned, the identifier of the clone becomes the title of the corresponding global
         * model node.
         * @param belongsTo - the global model.
         * @param modelNodes - the set of nodes of the global model that are included in the sub-global model.
         */
        public unsafe HModel(Node belongsTo, NodeList modelNodes) {
            // Both arguments are checked before any native work is done.
            ExceptionIxsazo.ThrowArgumentIsNull(belongsTo == null || modelNodes == null);

            void* cppPtr = hhh9526.hhh11629.hhh11731(belongsTo.hhh5947(), modelNodes.GetHandles());
            // A null native result throws here, so a handle is never built around a null pointer.
            ExceptionIxsazo.ThrowIfNull(cppPtr);
            handle = new hhh10935.hhh13856(this, cppPtr);
            hhh9526.hhh11629.hhh16553(this.GetCppPointer(),  hhh10935.hhh13318.hhh11774(handle));
        }

        /**
         * Deletes the instance.
         * @see IsAlive()
         */
        public unsafe void Delete() {
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh14303(GetCppPointer()));
        }


        /**
         * Returns the nodes in the model.
         */
        public unsafe NodeList GetNodes() {
            NodeList r = new NodeList(hhh9526.hhh11629.hhh16384(GetCppPointer()));
            return r;
        }
        
        
        /// <summary>
        /// A lookup result of -1 means no wrapper exists and a new HModel is built. Any other value
        /// is used to fetch the existing wrapper.
        /// </summary>
        internal static unsafe HModel FromCppPointer(void* cppPointer) {
            if (cppPointer == null) {
                ExceptionIxsazo.ThrowException();
                return null;
            }

            HModel r = null;
            int foundW = hhh9526.hhh11629.hhh15920(cppPointer);
            if (foundW == -1) {
                r = new HModel(cppPointer);
            } else {
                r = (HModel)hhh10935.hhh13318.hhh13626(foundW).hhh17402();
            }

            return r;
        }

        /**
         * Returns the number of expressions in this model.
         */
        public unsafe int GetSize() {
            uint count = hhh9526.hhh11629.hhh12538(GetCppPointer());
            // Surfaces any error raised by the native count call before the value is returned.
            ExceptionIxsazo.ThrowException();
            return hhh13784.prune(count);
        }

        /**
         * Sets the number of samples per interval used when creating probability tables for non-polynomial truncated
         * expression implementing continuous distributions.
         */
        public unsafe void SetNumberOfSamplesPerInterval(int count) {
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh8075(GetCppPointer(), hhh13784.prune(count)));
        }

        /**
         * Returns the number of samples per interval used when creating probability  tables for non-polynomial truncated
         * expression implementing continuous distributions.
         */
        public unsafe int GetNumberOfSamplesPerInterval() {
            int count = hhh9526.hhh11629.hhh13616(GetCppPointer());
            // Negative values are rejected before the cast to uint. Without this check -1 would
            // become 4294967295.
            ExceptionIxsazo.ThrowIfUnderZero(count);
            return hhh13784.prune((uint)count);
        }
        
        /**
         * Returns the indexed expression.
         */
        public unsafe Expression GetExpression(int index) {
            void* exp = hhh9526.hhh11629.hhh13174(GetCppPointer(), hhh13784.prune(index));
            ExceptionIxsazo.ThrowIfNull(exp);
            return Expression.hhh12205(exp);
        }

        /**
         * Sets the indexed expression.
         */
        public unsafe void SetExpression(int index, Expression expression) {
            // The native expression is built before the set call. If setting fails, the catch
            // passes it back to the native layer and rethrows.
            void* exp = expression.hhh15235();
            ExceptionIxsazo.ThrowException();

            try {
                ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15482(GetCppPointer(), hhh13784.prune(index), exp));
            } catch (ExceptionIxsazo e) {
                hhh9526.hhh11629.hhh16049(exp);
                throw e;
            }
        }

        /// <summary>
        /// Parses the string in the context of this model, then stores the result through
        /// SetExpression with the same index handling.
        /// </summary>
        public void SetExpressionFromString(int index, string expression, ParseListener parseListener) {
            Expression exp = Expression.StringToExpression(expression, this, parseListener);
            SetExpression(index, exp);
        }
    }
}
