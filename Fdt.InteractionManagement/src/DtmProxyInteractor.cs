using Fdt.Frame;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Wraps IDtmProxy; it subscribes to no events of the wrapped object.
    /// </summary>
    class DtmProxyInteractor : Interactor<IDtmProxy>, IDtmProxy
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
