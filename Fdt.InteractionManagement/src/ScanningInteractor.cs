/*
 * Forwards IScanning calls to the wrapped object through a call interactor made for each scan. The
 * Begin method creates that interactor and returns it as the IAsyncResult. Cancel and End pass the
 * caller's result through CheckAsyncResult, and End disposes the interactor after the result is
 * taken.
 */
using System;
using Fdt.Communication;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Wraps IScanning. Scan progress carries the devices found so far.
    /// </summary>
    class ScanningInteractor : Interactor<IScanning>, IScanning
    {
        #region IScanning Members

        public IAsyncResult BeginScanRequest(ScanRequest request, ProgressCallback<FdtList<DeviceScanInfo>> progress, AsyncCallback callback, object asyncState)
        {
            // The typed progress is forwarded by the Begin call, so the call interactor gets none.
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzPa(WrappedObject.BeginScanRequest, request, progress, callback, asyncState);

            // Callers get the call interactor rather than the wrapped object's IAsyncResult, so
            // that object is what Cancel and End receive back.
            return asyncCallInteractor;
        }

        public void CancelScanRequest(IAsyncResult asyncResult)
        {
            CheckAsyncResult(asyncResult).CancelXyz(WrappedObject.CancelScanRequest);
        }

        public FdtList<DeviceScanInfo> EndScanRequest(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndScanRequest);
            // If EndXyz throws, Dispose is not reached and the exception goes on to the caller.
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
