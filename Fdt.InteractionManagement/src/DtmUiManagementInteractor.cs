/*
 * Forwards registering and unregistering a user interface to the wrapped IDtmUiManagement, each as
 * a synchronous method call built fresh per invocation; no events are subscribed.
 */
using System;
using Fdt.Dtm;

namespace Fdt.InteractionManagement.Interactors
{
    class DtmUiManagementInteractor : Interactor<IDtmUiManagement>, IDtmUiManagement
    {
        #region IDtmUiManagement Members

        public void RegisterUserInterface(int functionId, Guid invokeId)
        {
            // The arguments are passed through unchanged, in the same order, to the wrapped
            // method.
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.RegisterUserInterface, functionId, invokeId);
        }

        public void UnregisterUserInterface(Guid invokeId)
        {
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.UnregisterUserInterface, invokeId);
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
