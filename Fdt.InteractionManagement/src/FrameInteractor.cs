/*
 * Interactor for IFrame; both event hooks are empty, so the wrapped frame gets no handlers.
 */
using Fdt.Frame;

namespace Fdt.InteractionManagement.Interactors
{
    class FrameInteractor : Interactor<IFrame>, IFrame
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
