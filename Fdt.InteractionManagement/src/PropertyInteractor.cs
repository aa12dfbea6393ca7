using System;

namespace Fdt.InteractionManagement.Interactors.MethodInteractors
{
    /// <summary>
    /// Runs a property read or write on the wrapped object as an invoke job named after the
    /// property.
    /// </summary>
    class PropertyInteractor
    {
        private readonly InteractorBase _interactor;
        private readonly IInfrastructureService _infrastructureService;

        public PropertyInteractor(InteractorBase interactor, IInfrastructureService infrastructureService)
        {
            _interactor = interactor;
            _infrastructureService = infrastructureService;
        }

        public T PropertyGet<T>(string propertyName, Func<T> getter)
        {
            T value = _infrastructureService.InvokeJobHandler.Invoke(propertyName, getter);
            return _interactor.GetResultInteractor(value, propertyName, _infrastructureService);
        }

        public void PropertySet<T>(string propertyName, Action<T> setter, T value)
        {
            _infrastructureService.InvokeJobHandler.Invoke(propertyName, () => setter(value));
        }
    }
}
