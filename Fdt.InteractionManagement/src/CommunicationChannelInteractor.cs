/*
 * Interactor for ICommunicationChannel; both event hooks are empty, so nothing is subscribed on
 * the wrapped channel.
 */
using Fdt.Communication;

namespace Fdt.InteractionManagement.Interactors
{
    class CommunicationChannelInteractor : Interactor<ICommunicationChannel>, ICommunicationChannel
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
