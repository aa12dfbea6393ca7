/*
 * Interactor for an IAuditTrail object; both event hooks are empty, so nothing on it is
 * subscribed.
 */
using Fdt.Frame;

namespace Fdt.InteractionManagement.Interactors
{
    class AuditTrailInteractor : Interactor<IAuditTrail>, IAuditTrail
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
