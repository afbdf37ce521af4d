namespace HAPI
{

    /// <summary>
    /// This class represents a model for inverse inference.
    /// </summary>
    public class Model {
        /// <summary>
        /// Links this wrapper to its native model. Its liveness decides whether any native call may
        /// go ahead.
        /// </summary>
        internal hcs_CSCallback.hcs_HObject hcs_hobject;

        /// <summary>
        /// Every native call goes through here. Using a deleted model therefore raises
        /// ExceptionObjectNotAlive instead of passing on a dead pointer.
        /// </summary>
        internal unsafe void* hcs_myPointer() {
            if (!hcs_hobject.hcs_IsAlive()) {
                throw new ExceptionObjectNotAlive();
            }
            return hcs_hobject.hcs_GetCPointer();
        }

        public bool IsAlive() {
            return hcs_hobject.hcs_IsAlive();
        }

        /// <summary>
        /// hcs_Convert calls this for a native model that has no registered wrapper yet.
        /// </summary>
        internal unsafe Model(void* hcs_modelPtr) {
            this.hcs_hobject = new hcs_CSCallback.hcs_HObject(this, hcs_modelPtr);
            hcs_CApi.hcs_C.h_model_set_backpointer(hcs_myPointer(), hcs_CSCallback.hcs_Manager.hcs_NewRef(this.hcs_hobject), hcs_CSCallback.hcs_Manager.hcs_delete);
        }

        /// <summary>
        /// Make a new model of nodes using the node as an owner.
        ///   </summary>
        /// /// <param name="belongsTo"> the node to belong to
        /// /// <param name="modelNodes"> a list of nodes that should be in the model
        /// </param>
        public unsafe Model(Node belongsTo, NodeList modelNodes) {
            // Both arguments are checked before either is dereferenced.
            ExceptionIxsazo.ThrowArgumentIsNull(belongsTo == null || modelNodes == null);
            // The node list crosses into native code as the objects from hcs_GetNodeHObjects.
            void* hcs_modelPtr = hcs_CApi.hcs_C.h_node_new_model(belongsTo.hcs_myPointer(), modelNodes.hcs_GetNodeHObjects());
            ExceptionIxsazo.ThrowIfNull(hcs_modelPtr);
            this.hcs_hobject = new hcs_CSCallback.hcs_HObject(this, hcs_modelPtr);
            // Registering this object as the backpointer makes later hcs_Convert calls for the
            // same pointer return it, so one native model maps to one wrapper.
            hcs_CApi.hcs_C.h_model_set_backpointer(hcs_myPointer(), hcs_CSCallback.hcs_Manager.hcs_NewRef(this.hcs_hobject), hcs_CSCallback.hcs_Manager.hcs_delete);
        }

        /// <summary>
        /// Remove this model from the internal list of models maintained by the owner.
        ///   </summary>
        public unsafe void Delete() {
            ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_model_delete(hcs_myPointer()));
        }

        /// <summary>
        /// Get the nodes of this model.
        ///   </summary>
        /// /// <returns> the nodes
        /// </returns>
        public unsafe NodeList GetNodes() {
            return new NodeList(hcs_CApi.hcs_C.h_model_get_nodes(hcs_myPointer()));
        }

        internal static unsafe Model hcs_Convert(void* hcs_modelPtr) {
            if (hcs_modelPtr == null) {
                // A null pointer is reported through ThrowException. Null is returned only if that
                // call does not throw.
                ExceptionIxsazo.ThrowException();
                return null;
            }

            Model hcs_ret = null;
            int hcs_backPointerIndex = hcs_CApi.hcs_C.h_model_get_backpointer(hcs_modelPtr);
            // -1 means no wrapper has been registered for this model, so one is created. Any other
            // value indexes the wrapper already stored in hcs_Manager, which is reused.
            if (hcs_backPointerIndex == -1) {
                hcs_ret = new Model(hcs_modelPtr);
            } else {
                hcs_ret = (Model)hcs_CSCallback.hcs_Manager.hcs_GetHObject(hcs_backPointerIndex).hcs_GetCSApiObject();
            }

            return hcs_ret;
        }

        /// <summary>
        /// Get the number of expressions in this model.
        ///   </summary>
        /// /// <returns>  the number of expressions in this model
        /// </returns>
        public unsafe uint GetSize() {
            uint hcs_ret = hcs_CApi.hcs_C.h_model_get_size(hcs_myPointer());
            // The native call returns the size itself rather than a status, so errors are checked
            // in a separate step before the value is used.
            ExceptionIxsazo.ThrowException();
            return (hcs_TypePruner.prune(hcs_ret));
        }

        /// <summary>
        /// Set the number of samples to generate per continuous interval.
        ///   </summary>
        /// /// <param name="count">  the number of samples
        /// </param>
        public unsafe void SetNumberOfSamplesPerInterval(uint count) {
            ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_model_set_number_of_samples_per_interval(hcs_myPointer(), hcs_TypePruner.prune(count)));
        }

        /// <summary>
        /// Get the number of samples to generate per continuous interval.
        ///   </summary>
        /// /// <returns>  the number of samples
        /// </returns>
        public unsafe uint GetNumberOfSamplesPerInterval() {
            int returnValue = hcs_CApi.hcs_C.h_model_get_number_of_samples_per_interval(hcs_myPointer());
            // The native count is signed, and a negative value means failure. It is checked before
            // the cast to uint; otherwise -1 would come out as 4294967295.
            ExceptionIxsazo.ThrowIfUnderZero(returnValue);
            return (hcs_TypePruner.prune((uint) returnValue));
        }

        /// <summary>
        /// Get an expression.
        ///   </summary>
        /// /// <param name="index"> the index
        /// /// <returns>  the expression
        /// /// </returns>
        public unsafe Expression GetExpression(uint index) {
            void* hcs_expressionPtr = hcs_CApi.hcs_C.h_model_get_expression(hcs_myPointer(), hcs_TypePruner.prune(index));
            ExceptionIxsazo.ThrowIfNull(hcs_expressionPtr);
            return Expression.hcs_ToManaged(hcs_expressionPtr);
        }

        /// <summary>
        /// Set an expression.
        ///   </summary>
        /// /// <param name="index">  the index
        /// /// <param name="expression">  the expression
        /// </param>
        public unsafe void SetExpression(uint index, Expression expression) {
            // The expression is turned into a native copy first, and the check that follows raises
            // any conversion error before the model is touched.
            void* hcs_tmpExpressionPtr = expression.hcs_ToNative();
            ExceptionIxsazo.ThrowException();
            try {
                ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_model_set_expression(hcs_myPointer(), hcs_TypePruner.prune(index), hcs_tmpExpressionPtr));
            } catch (ExceptionIxsazo ex) {
                hcs_CApi.hcs_C.h_expression_delete(hcs_tmpExpressionPtr);
                throw ex;
            }
        }

        /// <summary>
        /// Set an expression.
        ///   </summary>
        /// /// <param name="index">  the index
        /// /// <param name="expression">  the expression
        /// </param>
        public void SetExpression(uint index, string expression, ParseListener parseListener) {
            // The string is parsed with this model as context, then handed to the Expression
            // overload, so conversion and cleanup stay in one place.
            Expression hcs_e = Expression.StringToExpression(expression, this, parseListener);
            SetExpression(index, hcs_e);
        }
    }

}
