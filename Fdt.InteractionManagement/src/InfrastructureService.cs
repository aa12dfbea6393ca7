using System;
using Fdt.InteractionManagement.Interactors;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement
{
    /// <summary>
    /// Serves one root interactor and every interactor created under it. It takes one reference
    /// on the shared invoke job handler, which the root interactor releases when it is disposed.
    /// </summary>
    class InfrastructureService : IInfrastructureService
    {
        private readonly InvokeJobHandler _invokeJobHandler;

        public InfrastructureService(InvokeJobHandler invokeJobHandler)
        {
            _invokeJobHandler = invokeJobHandler;
            _invokeJobHandler.IncrementReferenceCounter();
        }

        #region IInfrastructureService Members

        public InvokeJobHandler InvokeJobHandler
        {
            get { return _invokeJobHandler; }
        }

        public SynchronousCallInteractor CreateSynchronousCallInteractor(InteractorBase interactor)
        {
            return new SynchronousCallInteractor(interactor, this);
        }

        public AsyncCallInteractor CreateAsyncCallInteractor(InteractorBase interactor, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            return new AsyncCallInteractor(interactor, _invokeJobHandler, callback, asyncState);
        }

        public PropertyInteractor CreatePropertyInteractor(InteractorBase interactor)
        {
            return new PropertyInteractor(interactor, this);
        }

        #endregion
    }
}
