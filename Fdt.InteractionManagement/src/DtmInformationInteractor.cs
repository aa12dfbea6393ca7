/*
 * Interactor for IDtmInformation whose add and remove hooks are empty, leaving the wrapped
 * object's events unsubscribed.
 */
using Fdt.Dtm;

namespace Fdt.InteractionManagement.Interactors
{
    class DtmInformationInteractor : Interactor<IDtmInformation>, IDtmInformation
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
