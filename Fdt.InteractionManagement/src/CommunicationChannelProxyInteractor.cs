/*
 * Interactor for ICommunicationChannelProxy whose add and remove hooks do nothing, so no handlers
 * reach the wrapped proxy.
 */
using Fdt.Frame;

namespace Fdt.InteractionManagement.Interactors
{
    class CommunicationChannelProxyInteractor : Interactor<ICommunicationChannelProxy>, ICommunicationChannelProxy
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
