/*
 * Adapts an IOnlineOperation object to the Interactor base; both event hooks leave handlers
 * untouched.
 */
using Fdt.Dtm;

namespace Fdt.InteractionManagement.Interactors
{
    class OnlineOperationInteractor : Interactor<IOnlineOperation>, IOnlineOperation
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
