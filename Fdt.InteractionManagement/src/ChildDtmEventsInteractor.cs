/*
 * Interactor for IChildDtmEvents; it subscribes to no events of the wrapped object and removes
 * none.
 */
using Fdt.Dtm;

namespace Fdt.InteractionManagement.Interactors
{
    class ChildDtmEventsInteractor : Interactor<IChildDtmEvents>, IChildDtmEvents
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
