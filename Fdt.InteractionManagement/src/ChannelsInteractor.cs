/*
 * Interactor for IChannels whose event hooks are empty, so initializing and terminating subscribe
 * to nothing.
 */
using Fdt.Dtm.Channels;

namespace Fdt.InteractionManagement.Interactors
{
    class ChannelsInteractor : Interactor<IChannels>, IChannels
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
