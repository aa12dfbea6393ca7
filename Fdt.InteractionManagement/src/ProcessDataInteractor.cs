/*
 * Adapts an IProcessData object to the Interactor base; both event hooks leave handlers untouched.
 */
using Fdt.Dtm.IO;

namespace Fdt.InteractionManagement.Interactors
{
    class ProcessDataInteractor : Interactor<IProcessData>, IProcessData
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
