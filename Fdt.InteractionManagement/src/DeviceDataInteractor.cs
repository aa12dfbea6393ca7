/*
 * Wraps an IDeviceData object; the add and remove hooks are empty and subscribe to nothing.
 */
using Fdt.Dtm.DataAccess;

namespace Fdt.InteractionManagement.Interactors
{
    class DeviceDataInteractor : Interactor<IDeviceData>, IDeviceData
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
