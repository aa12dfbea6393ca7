using System;
using System.Threading;
using Fdt.Communication;

namespace Fdt.InteractionManagement.Interactors.MethodInteractors
{
    /// <summary>
    /// One asynchronous call into the wrapped object, and the IAsyncResult its caller gets. It is
    /// an open call of its interactor until it is disposed.
    /// </summary>
    class AsyncCallInteractor : IAsyncResult, IDisposable
    {
        private readonly InteractorBase _interactor;
        private readonly InvokeJobHandler _invokeJobHandler;
        private readonly AsyncCallback _callback;
        private readonly object _asyncState;
        /// <summary>
        /// This stays null until Begin stores the wrapped result or completion arrives. The
        /// IAsyncResult members below read it, so they are valid only after a Begin call.
        /// </summary>
        private IAsyncResult _wrappedAsyncResult;

        public AsyncCallInteractor(InteractorBase interactor, InvokeJobHandler invokeJobHandler, AsyncCallback callback, object asyncState)
        {
            _interactor = interactor;
            _invokeJobHandler = invokeJobHandler;
            _callback = callback;
            _asyncState = asyncState;
            // The call is registered at construction, so each instance stays open on its
            // interactor until Dispose removes it.
            _interactor.AddOpenCall(this);
        }

        #region IAsyncResult Members

        public object AsyncState
        {
            get { return _asyncState; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get { return _wrappedAsyncResult.AsyncWaitHandle; }
        }

        public bool CompletedSynchronously
        {
            get { return _wrappedAsyncResult.CompletedSynchronously; }
        }

        public bool IsCompleted
        {
            get { return _wrappedAsyncResult.IsCompleted; }
        }

        #endregion

        #region Begin

        public void BeginXyzA(Func<AsyncCallback, object, IAsyncResult> begin, AsyncCallback callback, object asyncState)
        {
            // The wrapped call gets OnCompleted, not the caller's callback. That way the wrapped
            // result is stored before the callback passed to the constructor receives this object.
            Begin(begin.Method.Name, () => begin(OnCompleted, asyncState));
        }

        public void BeginXyzA<T1>(Func<T1, AsyncCallback, object, IAsyncResult> begin, T1 arg1, AsyncCallback callback, object asyncState)
        {
            Begin(begin.Method.Name, () => begin(arg1, OnCompleted, asyncState));
        }

        public void BeginXyzA<T1, T2>(Func<T1, T2, AsyncCallback, object, IAsyncResult> begin, T1 arg1, T2 arg2, AsyncCallback callback, object asyncState)
        {
            Begin(begin.Method.Name, () => begin(arg1, arg2, OnCompleted, asyncState));
        }

        public void BeginXyzA<T1, T2, T3>(Func<T1, T2, T3, AsyncCallback, object, IAsyncResult> begin, T1 arg1, T2 arg2, T3 arg3, AsyncCallback callback, object asyncState)
        {
            Begin(begin.Method.Name, () => begin(arg1, arg2, arg3, OnCompleted, asyncState));
        }

        public void BeginXyzPa(Func<ProgressCallback, AsyncCallback, object, IAsyncResult> begin, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            Begin(begin.Method.Name, () => begin(ForwardProgress(progress), OnCompleted, asyncState));
        }

        public void BeginXyzPa<T1>(Func<T1, ProgressCallback, AsyncCallback, object, IAsyncResult> begin, T1 arg1, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            Begin(begin.Method.Name, () => begin(arg1, ForwardProgress(progress), OnCompleted, asyncState));
        }

        public void BeginXyzPa<T1, T2>(Func<T1, T2, ProgressCallback, AsyncCallback, object, IAsyncResult> begin, T1 arg1, T2 arg2, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            Begin(begin.Method.Name, () => begin(arg1, arg2, ForwardProgress(progress), OnCompleted, asyncState));
        }

        public void BeginXyzPa<T1, TProgress>(Func<T1, ProgressCallback<TProgress>, AsyncCallback, object, IAsyncResult> begin, T1 arg1, ProgressCallback<TProgress> progress, AsyncCallback callback, object asyncState)
        {
            ProgressCallback<TProgress> forward = null;
            if (progress != null)
            {
                // A null progress stays null, so the wrapped call sees no progress callback rather
                // than one that does nothing.
                forward = (percent, partialResult) => progress(percent, partialResult);
            }

            Begin(begin.Method.Name, () => begin(arg1, forward, OnCompleted, asyncState));
        }

        public void BeginXyzPa<T1>(Func<T1, ProgressCallback, SubscriptionCallback, AsyncCallback, object, IAsyncResult> begin, T1 arg1, ProgressCallback progress, SubscriptionCallback subscriptionCallback, AsyncCallback callback, object asyncState)
        {
            Begin(begin.Method.Name, () => begin(arg1, ForwardProgress(progress), subscriptionCallback, OnCompleted, asyncState));
        }

        #endregion

        #region End and Cancel

        public TResult EndXyz<TResult>(Func<IAsyncResult, TResult> end)
        {
            // The wrapped call's own result is passed to end, never this wrapper.
            return _invokeJobHandler.Invoke(end.Method.Name, () => end(_wrappedAsyncResult));
        }

        public void EndXyz(Action<IAsyncResult> end)
        {
            _invokeJobHandler.Invoke(end.Method.Name, () => end(_wrappedAsyncResult));
        }

        public void CancelXyz(Action<IAsyncResult> cancel)
        {
            _invokeJobHandler.Invoke(cancel.Method.Name, () => cancel(_wrappedAsyncResult));
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // This only ends the open-call registration. It does not end or cancel the wrapped
            // call.
            _interactor.RemoveOpenCall(this);
        }

        #endregion

        private void Begin(string jobName, Func<IAsyncResult> begin)
        {
            // The result returned by Begin is stored even when OnCompleted has already stored one
            // during the call.
            _wrappedAsyncResult = _invokeJobHandler.Invoke(jobName, begin);
        }

        /// <summary>
        /// The wrapped call may complete before its Begin returns, so the wrapped IAsyncResult is
        /// taken from the completion as well.
        /// </summary>
        private void OnCompleted(IAsyncResult wrappedAsyncResult)
        {
            _wrappedAsyncResult = wrappedAsyncResult;
            if (_callback != null)
            {
                _callback(this);
            }
        }

        private static ProgressCallback ForwardProgress(ProgressCallback progress)
        {
            if (progress == null)
            {
                return null;
            }

            // A new delegate is always handed on, so the wrapped call never holds the caller's
            // delegate itself.
            return percent => progress(percent);
        }
    }
}
