/*
 * Wraps an IStaticFunction2 object. Init runs synchronously through a call interactor, while
 * Execute and Release run through asynchronous call interactors whose IAsyncResult is the
 * interactor itself. Execute can be cancelled and Release cannot. As a RootInteractor, it also
 * releases an invoke job handler reference when disposed through IDisposable.
 */
using Fdt.Dtm.Functions;
using Fdt.Dtm.Network;
using Fdt.Frame;
using Fdt.InteractionManagement.Interactors.MethodInteractors;
using System;

namespace Fdt.InteractionManagement.Interactors
{
    class StaticFunctionInteractor : RootInteractor<Fdt.Dtm.Functions.IStaticFunction2>, Fdt.Dtm.Functions.IStaticFunction2
    {
        #region IStaticFunction2 Members

        public void Init(Guid staticFunctionTag, String dtmRootPath, Fdt.Frame.ITrace trace, Fdt.Frame.TraceEventType traceLevel, Fdt.Frame.ICommunicationChannelProxy parentCommunicationChannel, AddressInfo deviceAddresses, FdtList<Fdt.Dtm.Network.NetworkDataItem> networkDataItems)
        {
            // All seven arguments are forwarded unchanged in their declared order, including the
            // trace, the parent channel proxy and the network data items.
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.Init, staticFunctionTag, dtmRootPath, trace, traceLevel, parentCommunicationChannel, deviceAddresses, networkDataItems);
        }

        public System.IAsyncResult BeginExecute(int functionId, FdtList<Fdt.Dtm.Functions.FunctionArgument> parameters, ProgressCallback progress, System.AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            // functionId and the argument list go to the wrapped BeginExecute; the progress
            // callback goes both here and to the call interactor created above.
            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginExecute, functionId, parameters, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void CancelExecute(System.IAsyncResult asyncResult)
        {
            CheckAsyncResult(asyncResult).CancelXyz(WrappedObject.CancelExecute);
        }

        public Fdt.Dtm.Functions.FunctionResult EndExecute(System.IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndExecute);
            asyncCallInteractor.Dispose();
            return result;
        }

        public System.IAsyncResult BeginRelease(ProgressCallback progress, System.AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            // Besides the callback and state, Release forwards only the progress callback, so it
            // carries no function-specific data.
            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginRelease, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void EndRelease(System.IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            // EndRelease yields no value, but it still has to be called so that the call
            // interactor created by BeginRelease is disposed.
            asyncCallInteractor.EndXyz(WrappedObject.EndRelease);
            asyncCallInteractor.Dispose();
        }

        #endregion

        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
