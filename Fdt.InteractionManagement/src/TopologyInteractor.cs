/*
 * Adapts an ITopology object to the Interactor base with empty event hooks.
 */
using Fdt.Frame;

namespace Fdt.InteractionManagement.Interactors
{
    class TopologyInteractor : Interactor<ITopology>, ITopology
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
