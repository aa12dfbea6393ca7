/*
 * Relays message exchange with an IDtmUiMessaging object. BeginSendMessages starts the wrapped
 * send through an async call interactor and returns that interactor as the IAsyncResult.
 * CancelSendMessages and EndSendMessages validate it with CheckAsyncResult before acting.
 * EndSendMessages returns the wrapped response list and then disposes the call interactor. The
 * four transaction and UI events are attached in AddEventHandlers, which Initialize calls.
 */
using System;
using Fdt.Dtm;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Wraps IDtmUiMessaging. The wrapped object's events are raised again from this interactor
    /// until it is terminated; progress carries the partial responses.
    /// </summary>
    class DtmUiMessagingInteractor : Interactor<IDtmUiMessaging>, IDtmUiMessaging
    {
        #region IDtmUiMessaging Members

        public event TransactionStartedEventHandler TransactionStarted;

        public event TransactionCommittedEventHandler TransactionCommitted;

        public event TransactionClosedEventHandler TransactionClosed;

        public event DtmUiEventOccuredEventHandler DtmSpecificEventOccured;

        public DtmMessageTypes UiMessageTypes
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("UiMessageTypes", () => WrappedObject.UiMessageTypes); }
        }

        /// <summary>
        /// Callers must hand the returned object, not any result of the wrapped Begin call, to
        /// Cancel or End. CheckAsyncResult accepts only an AsyncCallInteractor that is an open call
        /// of this interactor.
        /// </summary>
        public IAsyncResult BeginSendMessages(FdtList<DtmRequestMessage> requests, ProgressCallback<FdtList<DtmResponseMessage>> progress, AsyncCallback callback, object asyncState)
        {
            // The typed progress is forwarded by the Begin call, so the call interactor gets none.
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginSendMessages, requests, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void CancelSendMessages(IAsyncResult asyncResult)
        {
            // An IAsyncResult that is null, of another type or not an open call makes
            // CheckAsyncResult throw ArgumentException before anything reaches the wrapped object.
            // Cancelling does not dispose the call interactor; only EndSendMessages does.
            CheckAsyncResult(asyncResult).CancelXyz(WrappedObject.CancelSendMessages);
        }

        public FdtList<DtmResponseMessage> EndSendMessages(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            // The response list comes from EndXyz. The call interactor is disposed only after
            // EndXyz returns, and the list is then returned as is.
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndSendMessages);
            asyncCallInteractor.Dispose();
            return result;
        }

        #endregion

        /// <summary>
        /// The handlers are private methods, so RemoveEventHandlers can detach equal delegates for
        /// the same handlers it attaches here.
        /// </summary>
        protected override void AddEventHandlers()
        {
            WrappedObject.TransactionStarted += OnTransactionStarted;
            WrappedObject.TransactionCommitted += OnTransactionCommitted;
            WrappedObject.TransactionClosed += OnTransactionClosed;
            WrappedObject.DtmSpecificEventOccured += OnDtmSpecificEventOccured;
        }

        protected override void RemoveEventHandlers()
        {
            WrappedObject.TransactionStarted -= OnTransactionStarted;
            WrappedObject.TransactionCommitted -= OnTransactionCommitted;
            WrappedObject.TransactionClosed -= OnTransactionClosed;
            WrappedObject.DtmSpecificEventOccured -= OnDtmSpecificEventOccured;
        }

        private void OnTransactionStarted()
        {
            TransactionStarted?.Invoke();
        }

        private void OnTransactionCommitted()
        {
            TransactionCommitted?.Invoke();
        }

        private void OnTransactionClosed()
        {
            TransactionClosed?.Invoke();
        }

        private void OnDtmSpecificEventOccured(DtmResponseMessage message)
        {
            DtmSpecificEventOccured?.Invoke(message);
        }
    }
}
