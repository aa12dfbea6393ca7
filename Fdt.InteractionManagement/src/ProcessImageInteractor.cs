/*
 * Adapts an IProcessImage object to the Interactor base; both event hooks leave handlers
 * untouched.
 */
using Fdt.Dtm.ProcessImage;

namespace Fdt.InteractionManagement.Interactors
{
    class ProcessImageInteractor : Interactor<IProcessImage>, IProcessImage
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
