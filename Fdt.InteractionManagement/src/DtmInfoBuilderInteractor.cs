/*
 * Interactor for IDtmInfoBuilder2; its event hooks do nothing, so no handlers are attached to the
 * builder.
 */
using Fdt.Dtm;

namespace Fdt.InteractionManagement.Interactors
{
    class DtmInfoBuilderInteractor : Interactor<IDtmInfoBuilder2>, IDtmInfoBuilder2
    {
        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
