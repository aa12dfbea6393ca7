using Fdt.Dtm;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Wraps IDtmMessaging; it subscribes to no events of the wrapped object.
    /// </summary>
    class DtmMessagingInteractor : Interactor<IDtmMessaging>, IDtmMessaging
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
