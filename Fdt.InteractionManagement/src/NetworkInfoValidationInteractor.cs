/*
 * Wraps an INetworkInfoValidation object so that network-info validation runs through call
 * interactors from the infrastructure service, with progress reporting and cancellation. Begin
 * returns the call interactor itself as the IAsyncResult. Cancel and End pass that object through
 * CheckAsyncResult to reach the same call before forwarding to the wrapped Cancel or End.
 */
using System;
using Fdt.InteractionManagement.Interactors.MethodInteractors;
using Fdt.Dtm;
using Fdt.Dtm.Network;

namespace Fdt.InteractionManagement.Interactors
{
    class NetworkInfoValidationInteractor : Interactor<INetworkInfoValidation>, INetworkInfoValidation
    {
        #region INetworkInfoValidation Members

        public IAsyncResult BeginValidateNetworkInfo(NetworkDataInfo networkInfo, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, progress, callback, asyncState);

            asyncCallInteractor.BeginXyzPa<NetworkDataInfo>(WrappedObject.BeginValidateNetworkInfo, networkInfo, progress, callback, asyncState);

            return asyncCallInteractor;
        }

        public void CancelValidateNetworkInfo(IAsyncResult asyncResult)
        {
            CheckAsyncResult(asyncResult).CancelXyz(WrappedObject.CancelValidateNetworkInfo);
        }

        public bool EndValidateNetworkInfo(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            var result = asyncCallInteractor.EndXyz(WrappedObject.EndValidateNetworkInfo);
            // The call interactor is disposed only after its result has been read, which closes
            // the Begin/End pair.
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
