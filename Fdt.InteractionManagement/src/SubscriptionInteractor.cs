/*
 * Forwards the two ISubscription Begin/End pairs to the wrapped object through a call interactor
 * made for each call. Begin returns that interactor as the IAsyncResult, and End checks it, reads
 * the result through EndXyz and then disposes it.
 */
using System;
using Fdt.Communication;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Wraps ISubscription. The subscription callback is handed on to the wrapped object as it is.
    /// </summary>
    class SubscriptionInteractor : Interactor<ISubscription>, ISubscription
    {
        #region ISubscription Members

        public IAsyncResult BeginSubscriptionInitialization(SubscribeRequest request, ProgressCallback progress, SubscriptionCallback subscriptionCallback, AsyncCallback callback, object asyncState)
        {
            // Unlike the scanning interactor, this one hands progress to CreateAsyncCallInteractor
            // as well as to the wrapped call.
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            // subscriptionCallback is passed only to the wrapped call through BeginXyzPa, never to
            // CreateAsyncCallInteractor, unlike progress and callback.
            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginSubscriptionInitialization, request, progress, subscriptionCallback, callback, asyncState);

            return asyncCallInteractor;
        }

        public SubscribeResponse EndSubscriptionInitialization(IAsyncResult asyncResult)
        {
            // asyncResult is expected to be the call interactor that
            // BeginSubscriptionInitialization returned; CheckAsyncResult yields it for EndXyz and
            // Dispose.
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndSubscriptionInitialization);
            asyncCallInteractor.Dispose();
            return result;
        }

        public IAsyncResult BeginSubscriptionTermination(UnsubscribeRequest request, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            // Termination forwards no subscription callback, only the request, progress and the
            // completion callback.
            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginSubscriptionTermination, request, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public UnsubscribeResponse EndSubscriptionTermination(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndSubscriptionTermination);
            asyncCallInteractor.Dispose();
            return result;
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
