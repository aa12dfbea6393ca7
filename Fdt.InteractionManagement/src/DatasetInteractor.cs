/*
 * Interactor for IDataset; its empty event hooks attach nothing to the wrapped dataset.
 */
using Fdt.Frame.Storage;

namespace Fdt.InteractionManagement.Interactors
{
    class DatasetInteractor : Interactor<IDataset>, IDataset
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
