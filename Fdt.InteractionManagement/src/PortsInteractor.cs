/*
 * Wraps an IPorts object so that a port-info query goes through an asynchronous call interactor
 * from the infrastructure service. BeginGetPortInfo returns that interactor as the IAsyncResult;
 * EndGetPortInfo recovers it with CheckAsyncResult, reads the wrapped result and disposes it.
 */
using System;
using Fdt.Dtm.Network;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    class PortsInteractor : Interactor<IPorts>, IPorts
    {
        #region IPorts

        public IAsyncResult BeginGetPortInfo(AsyncCallback callback, object asyncState)
        {
            // This query has no progress callback, so null is passed in its place.
            var asyncCallInteractor = InfrastructureService.CreateAsyncCallInteractor(this, null, callback, asyncState);

            asyncCallInteractor.BeginXyzA(WrappedObject.BeginGetPortInfo, callback, asyncState);

            return asyncCallInteractor;
        }

        public PortInfo EndGetPortInfo(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = CheckAsyncResult(asyncResult);
            PortInfo result = asyncCallInteractor.EndXyz(WrappedObject.EndGetPortInfo);
            asyncCallInteractor.Dispose();
            return result;
        }

        #endregion

        protected override void RemoveEventHandlers()
        {
        }

        protected override void AddEventHandlers()
        {
        }
    }
}
