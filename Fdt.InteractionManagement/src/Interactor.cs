using System;
using Fdt.InteractionManagement.Interactors.MethodInteractors;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Base class of the interactors that wrap an object of type T and carry every call to it
    /// through the infrastructure service.
    /// </summary>
    abstract class Interactor<T> : InteractorBase
        where T : class
    {
        public T WrappedObject { get; private set; }

        public IInfrastructureService InfrastructureService { get; private set; }

        public void Initialize(T wrappedObject, IInfrastructureService infrastructureService, InteractorBase parent)
        {
            WrappedObject = wrappedObject;
            InfrastructureService = infrastructureService;
            Parent = parent;
            AddEventHandlers();
        }

        protected abstract void AddEventHandlers();

        /// <summary>
        /// Returns the call interactor of an open call of this interactor.
        /// </summary>
        protected AsyncCallInteractor CheckAsyncResult(IAsyncResult asyncResult)
        {
            var asyncCallInteractor = asyncResult as AsyncCallInteractor;
            if (asyncCallInteractor == null || IsOpenCall(asyncCallInteractor) == false)
            {
                throw new ArgumentException(InteractionManagerResource.ArgumentExceptionAsyncResultNotOpen, "asyncResult");
            }

            return asyncCallInteractor;
        }
    }
}
