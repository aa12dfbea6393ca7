/*
 * Wraps an ICommunication object; its event hooks are empty, so no handler is attached or
 * detached.
 */
using Fdt.Communication;

namespace Fdt.InteractionManagement.Interactors
{
    class CommunicationInteractor : Interactor<ICommunication>, ICommunication
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
