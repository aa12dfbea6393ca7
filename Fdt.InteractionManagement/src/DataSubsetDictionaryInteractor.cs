/*
 * Interactor for IDataSubsetDictionary; both event hooks are empty, so the wrapped dictionary gets
 * no handlers.
 */
using Fdt.Frame.Storage;

namespace Fdt.InteractionManagement.Interactors
{
    class DataSubsetDictionaryInteractor : Interactor<IDataSubsetDictionary>, IDataSubsetDictionary
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
