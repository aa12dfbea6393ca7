/*
 * Wraps an IFrameUi object; its add and remove hooks subscribe to and remove nothing.
 */
using Fdt.Frame.Ui;

namespace Fdt.InteractionManagement.Interactors
{
    class FrameUiInteractor : Interactor<IFrameUi>, IFrameUi
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
