/*
 * Interactor for IHardwareInformation whose event hooks do nothing, so no handler reaches the
 * wrapped object.
 */
using Fdt.Dtm;

namespace Fdt.InteractionManagement.Interactors
{
    class HardwareInformationInteractor : Interactor<IHardwareInformation>, IHardwareInformation
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
