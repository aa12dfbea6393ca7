/*
 * Interactor for IInstanceCustomConfiguration; both event hooks are empty, so initialization and
 * termination subscribe to no events.
 */
using Fdt.Dtm.AccessControl;

namespace Fdt.InteractionManagement.Interactors
{
    class InstanceCustomConfigurationInteractor : Interactor<IInstanceCustomConfiguration>, IInstanceCustomConfiguration
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
