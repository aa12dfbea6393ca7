/*
 * Adapts an INetworkData object to the Interactor base; both event hooks leave handlers untouched.
 */
using Fdt.Dtm.Network;

namespace Fdt.InteractionManagement.Interactors
{
    class NetworkDataInteractor : Interactor<INetworkData>, INetworkData
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
