/*
 * Wraps an IDataSubset object; the add and remove hooks are empty, so no events are relayed.
 */
using Fdt.Frame.Storage;

namespace Fdt.InteractionManagement.Interactors
{
    class DataSubsetInteractor : Interactor<IDataSubset>, IDataSubset
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
