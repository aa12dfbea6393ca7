/*
 * Wraps an IProcessImageValidation object so that process-image validation runs through call
 * interactors from the infrastructure service, with progress and cancellation. The progress
 * callback reaches both the call interactor and the wrapped Begin call. Cancel and End accept the
 * interactor returned by Begin, which CheckAsyncResult maps back to the running call.
 */
using System;
using Fdt.InteractionManagement.Interactors.MethodInteractors;
using Fdt.Frame;
using Fdt.Dtm.ProcessImage;

namespace Fdt.InteractionManagement.Interactors
{
    class ProcessImageValidationInteractor : Interactor<IProcessImageValidation>, IProcessImageValidation
    {
        #region IProcessImageValidation Members

        public IAsyncResult BeginValidateProcessImage(ProcessImageInfo processImageInfo, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            asyncCallInteractor.BeginXyzPa<ProcessImageInfo>(WrappedObject.BeginValidateProcessImage, processImageInfo, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void CancelValidateProcessImage(IAsyncResult asyncResult)
        {
            CheckAsyncResult(asyncResult).CancelXyz(WrappedObject.CancelValidateProcessImage);
        }

        public bool EndValidateProcessImage(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            // The bool is the wrapped EndValidateProcessImage result, returned unchanged after the
            // interactor is disposed.
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndValidateProcessImage);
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
