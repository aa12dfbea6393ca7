using System;
using Fdt.InteractionManagement.Interactors;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement
{
    /// <summary>
    /// Creates the call interactors through which an interactor reaches the object it wraps.
    /// </summary>
    interface IInfrastructureService
    {
        SynchronousCallInteractor CreateSynchronousCallInteractor(InteractorBase interactor);

        AsyncCallInteractor CreateAsyncCallInteractor(InteractorBase interactor, ProgressCallback progress, AsyncCallback callback, object asyncState);

        PropertyInteractor CreatePropertyInteractor(InteractorBase interactor);

        InvokeJobHandler InvokeJobHandler { get; }
    }
}
