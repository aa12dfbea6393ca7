/*
 * Interactor for IComparison; initializing and terminating it subscribe to and remove no events.
 */
using Fdt.Dtm;

namespace Fdt.InteractionManagement.Interactors
{
    class ComparisonInteractor : Interactor<IComparison>, IComparison
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
