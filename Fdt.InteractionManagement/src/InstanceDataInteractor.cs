/*
 * Wraps an IInstanceData object; its add and remove hooks are empty and attach no handlers.
 */
using Fdt.Dtm.DataAccess;

namespace Fdt.InteractionManagement.Interactors
{
    class InstanceDataInteractor : Interactor<IInstanceData>, IInstanceData
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
