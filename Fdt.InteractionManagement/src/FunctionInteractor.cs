/*
 * Interactor for IFunction; the event hooks are empty, so initializing and terminating attach no
 * handlers.
 */
using Fdt.Dtm.Functions;

namespace Fdt.InteractionManagement.Interactors
{
    class FunctionInteractor : Interactor<IFunction>, IFunction
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
