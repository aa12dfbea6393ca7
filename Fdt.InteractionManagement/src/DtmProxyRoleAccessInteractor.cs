using Fdt.Frame;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Wraps IDtmProxyRoleAccess; it subscribes to no events of the wrapped object.
    /// </summary>
    class DtmProxyRoleAccessInteractor : Interactor<IDtmProxyRoleAccess>, IDtmProxyRoleAccess
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
