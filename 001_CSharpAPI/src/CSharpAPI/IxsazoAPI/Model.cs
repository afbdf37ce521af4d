/*
 * Wraps a native model that belongs to a node and is defined over a list of model nodes, and
 * stores an expression at each index. Like the other handle wrappers, it registers its
 * HandleObject with CallbackHandler and saves the index as the native client, so FromCHandle can
 * return the existing wrapper. Expressions are turned into native expressions before they are
 * stored. If storing fails, the native copy is deleted so that it is not leaked.
 */
using System;

using ixsazo_net;

namespace HAPI
{
    // Model member functions:

    public class Model
    {

        // Handle (hapi_interop.HandleObject) within the domain
        internal hapi_interop.HandleObject handle;


        // Ensure that the object is still alive
        internal unsafe void* cHandle()
        {
            if (!handle.IsAlive())
            {
                throw new ExceptionObjectNotAlive();
            }

            void* retVal = handle.BelongsTo();
            return retVal;
        }


        public bool IsAlive()
        {
            bool retVal = handle.IsAlive();
            return retVal;
        }


        // Constructor:

        internal unsafe Model(void* pointer)
        {
            // This constructor wraps a pointer it is given and does not create anything new.
            handle = new hapi_interop.HandleObject(this, pointer);
            domainsPINVOKE.h_model_set_client(cHandle(), hapi_interop.CallbackHandler.Register(handle));
        }


        // Constructor:

        public unsafe Model(Node belongsTo, NodeList modelNodes)
        {
            // Both arguments are checked in a single call, so a null in either one is rejected
            // before native code runs.
            ExceptionIxsazo.ThrowArgumentIsNull(belongsTo == null || modelNodes == null);
            // ToHandleList checks that each model node is still alive before the handles are
            // passed on.
            void* tmp = domainsPINVOKE.h_model_new(belongsTo.cHandle(), modelNodes.ToHandleList());
            ExceptionIxsazo.ThrowIfNull(tmp);
            handle = new hapi_interop.HandleObject(this, tmp);
            domainsPINVOKE.h_model_set_client(cHandle(), hapi_interop.CallbackHandler.Register(handle));
        }


        // Member functions:

        public unsafe void Delete()
        {
            // Deletes the native model. After this, the handle's liveness check decides whether
            // later calls throw ExceptionObjectNotAlive.
            ExceptionIxsazo.ThrowException(domainsPINVOKE.h_model_delete(cHandle()));
        }


        public unsafe NodeList GetNodes()
        {
            NodeList retVal = new NodeList(domainsPINVOKE.h_model_get_nodes(cHandle()));
            return retVal;
        }


        // FromCHandle function:

        internal static unsafe Model FromCHandle(void* pointer)
        {
            Model retVal;

            if (pointer == (void*)0)
            {
                ExceptionIxsazo.ThrowException();
                return null;
            }

            retVal = null;
            int t = domainsPINVOKE.h_model_get_client_index(pointer);

            // A client index of -1 means the native model has no wrapper yet, so one is created
            // and registered.
            if (t == -1)
            {
                retVal = new Model(pointer);
            }

            else
            {
                retVal = (Model)hapi_interop.CallbackHandler.Lookup(t).GetOwner();
            }

            return retVal;
        }


        public unsafe uint GetSize()
        {
            uint size = domainsPINVOKE.h_model_get_size(cHandle());
            // The error check with no argument follows the native call and comes before the prune.
            ExceptionIxsazo.ThrowException();
            uint retVal = IntegerUtil.prune(size);
            return retVal;
        }


        public unsafe void SetNumberOfSamplesPerInterval(uint count)
        {
            ExceptionIxsazo.ThrowException(domainsPINVOKE.h_model_set_number_of_samples_per_interval(cHandle(), IntegerUtil.prune(count)));
        }


        public unsafe uint GetNumberOfSamplesPerInterval()
        {
            int retVal = domainsPINVOKE.h_model_get_number_of_samples_per_interval(cHandle());
            // A negative count is treated as an error before the value is cast to uint and pruned.
            ExceptionIxsazo.ThrowIfUnderZero(retVal);
            return IntegerUtil.prune((uint)retVal);
        }


        public unsafe Expression GetExpression(uint index)
        {
            void* retVal = domainsPINVOKE.h_model_get_expression(cHandle(), IntegerUtil.prune(index));
            // A null pointer is rejected before FromCExpression rebuilds a managed expression from
            // it.
            ExceptionIxsazo.ThrowIfNull(retVal);
            Expression retVal1 = Expression.FromCExpression(retVal);
            return retVal1;
        }


        public unsafe void SetExpression(uint index, Expression expression)
        {
            // Turns the managed expression tree into a new native expression. This method owns
            // that native expression until the model accepts it.
            void* expression0 = expression.ToCExpression();
            ExceptionIxsazo.ThrowException();

            try
            {
                ExceptionIxsazo.ThrowException(domainsPINVOKE.h_model_set_expression(cHandle(), IntegerUtil.prune(index), expression0));
            }
            catch (ExceptionIxsazo)
            {
                // If storing fails, the native expression is freed before the exception is
                // rethrown. On success, the model holds it.
                domainsPINVOKE.h_expression_delete(expression0);
                throw;
            }
        }


        public void SetExpression(uint index, String expression, ParseListener parseListener)
        {
            // The string is parsed with this model as context, and errors are reported to
            // parseListener. The result then takes the same path as a managed expression.
            Expression expression0 = Expression.StringToExpression(expression, this, parseListener);
            SetExpression(index, expression0);
        }

    }

}
