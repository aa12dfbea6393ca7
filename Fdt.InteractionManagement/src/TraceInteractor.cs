/*
 * Adapts an ITrace object to the Interactor base with empty event hooks.
 */
using Fdt.Frame;

namespace Fdt.InteractionManagement.Interactors
{
    class TraceInteractor : Interactor<ITrace>, ITrace
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
