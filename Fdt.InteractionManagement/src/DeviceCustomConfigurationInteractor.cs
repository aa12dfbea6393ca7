/*
 * Interactor for IDeviceCustomConfiguration; both event hooks are empty, so initialization and
 * termination touch none of its events.
 */
using Fdt.Dtm.AccessControl;

namespace Fdt.InteractionManagement.Interactors
{
    class DeviceCustomConfigurationInteractor : Interactor<IDeviceCustomConfiguration>, IDeviceCustomConfiguration
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
