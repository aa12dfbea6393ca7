/*
 * Wraps an ICommandFunction object; the empty add and remove hooks leave its events untouched.
 */
using Fdt.Dtm.Functions;

namespace Fdt.InteractionManagement.Interactors
{
    class CommandFunctionInteractor : Interactor<ICommandFunction>, ICommandFunction
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
